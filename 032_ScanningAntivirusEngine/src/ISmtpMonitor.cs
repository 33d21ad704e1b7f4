using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// A loaded Smtp monitor with its settings.
	/// </summary>
	public interface ISmtpMonitor : IMonitor<SmtpMonitorSettings>
	{
	}
}
