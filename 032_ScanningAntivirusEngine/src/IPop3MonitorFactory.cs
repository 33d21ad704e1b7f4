using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет методы создания перехватчиков протокола POP3.
	/// </summary>
	public interface IPop3MonitorFactory
	{
		/// <summary>
		/// Создает новый перехватчик протокола POP3.
		/// </summary>
		/// <param name="settings">Настройки проверки, осуществляемой с применением поиска заражения и оценки их опасности.</param>
		IPop3Monitor CreatePop3Monitor(Pop3MonitorSettings settings);
	}
}
