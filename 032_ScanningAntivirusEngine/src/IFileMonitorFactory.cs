using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет методы создания файловых перехватчиков.
	/// </summary>
	public interface IFileMonitorFactory
	{
		/// <summary>
		/// Создает новый файловый перехватчик.
		/// </summary>
		/// <param name="settings">Настройки проверки, осуществляемой с применением поиска угроз и оценки их опасности.</param>
		IFileMonitor CreateFileMonitor(FileMonitorSettings settings);
	}
}
