using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// A loaded PDM monitor with its settings and the behaviour events it reports.
	/// </summary>
	public interface IPdmMonitor : IMonitor<PdmMonitorSettings>, IPdmEvents
	{
	}
}
