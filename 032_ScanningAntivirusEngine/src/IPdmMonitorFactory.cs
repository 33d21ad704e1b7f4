using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет методы создания перехватчиков с использованием детекторов аномального программного обеспечения (PDM - <code>Proactive Detection Module</code>).
	/// </summary>
	public interface IPdmMonitorFactory
	{
		/// <summary>
		/// Создает новый перехватчик с использованием детекторов аномального программного обеспечения.
		/// </summary>
		/// <param name="settings">Настройки обслуживания угроз и защиты системы.</param>
		/// <returns>Созданный перехватчик.</returns>
		IPdmMonitor CreatePdmMonitor(PdmMonitorSettings settings);
	}
}
