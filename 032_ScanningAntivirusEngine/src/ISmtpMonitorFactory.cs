using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет методы создания SMTP-перехватчиков.
	/// </summary>
	public interface ISmtpMonitorFactory
	{
		/// <summary>
		/// Создает новый SMTP-перехватчик.
		/// </summary>
		/// <param name="settings">Настройки проверки, осуществляемой с применением поиска угроз и оценки их опасности.</param>
		ISmtpMonitor CreateSmtpMonitor(SmtpMonitorSettings settings);
	}
}
