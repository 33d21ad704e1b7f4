using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// A loaded Pop3 monitor with its settings.
	/// </summary>
	public interface IPop3Monitor : IMonitor<Pop3MonitorSettings>
	{
	}
}
