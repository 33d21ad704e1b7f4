using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{

	/// <summary>
	/// Proxy-класс, предоставляющий возможность осуществить проверку объектов, передаваемых через HTTP-соединение.
	/// </summary>
	internal class WebMonitor : Monitor<WebMonitorSettings>, IWebMonitor
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.WebMonitor" />.
		/// </summary>
		/// <param name="nativeAntivirus">Native-интерфейс, инкапсулирующий функциональность антивирусного движка.</param>
		/// <param name="settings">Настройки проверки.</param>
		public WebMonitor(INativeAntivirus nativeAntivirus, WebMonitorSettings settings)
			: base(nativeAntivirus, settings)
		{
		}
	}
}
