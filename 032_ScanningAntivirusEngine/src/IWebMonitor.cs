using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// A loaded Web monitor with its settings.
	/// </summary>
	public interface IWebMonitor : IMonitor<WebMonitorSettings>
	{
	}
}
