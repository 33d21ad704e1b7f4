using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Proxy-класс, прелдоставлящий возможность осуществить перехват и проверку почтовых сообщений, передаваемых через протокол SMTP.
	/// </summary>
	internal class SmtpMonitor : Monitor<SmtpMonitorSettings>, ISmtpMonitor
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.SmtpMonitor" />.
		/// </summary>
		/// <param name="nativeAntivirus">Native-интерфейс, инкапсулирующий функциональность антивирусного движка.</param>
		/// <param name="settings">Настройки проверки.</param>
		public SmtpMonitor(INativeAntivirus nativeAntivirus, SmtpMonitorSettings settings)
			: base(nativeAntivirus, settings)
		{
		}
	}
}
