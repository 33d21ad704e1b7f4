using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Proxy-класс, предоставляющий возможность осуществить перехват и проверку почтовых сообщений, передаваемых через протокол POP3.
	/// </summary>
	internal class Pop3Monitor : Monitor<Pop3MonitorSettings>, IPop3Monitor
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.Pop3Monitor" />.
		/// </summary>
		/// <param name="nativeAntivirus">Native-интерфейс, инкапсулирующий функциональность антивирусного движка.</param>
		/// <param name="settings">Настройки проверки.</param>
		public Pop3Monitor(INativeAntivirus nativeAntivirus, Pop3MonitorSettings settings)
			: base(nativeAntivirus, settings)
		{
		}
	}
}
