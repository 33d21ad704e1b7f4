using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет методы создания веб-перехватчиков.
	/// </summary>
	public interface IWebMonitorFactory
	{
		/// <summary>
		/// Создает новый перехватчик веб-трафика.
		/// </summary>
		/// <param name="settings">Настройки проверки, осуществляемой с применением поиска угроз и оценки их опасности.</param>
		IWebMonitor CreateWebMonitor(WebMonitorSettings settings);
	}
}
