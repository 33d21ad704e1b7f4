using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// A loaded File monitor with its settings.
	/// </summary>
	public interface IFileMonitor : IMonitor<FileMonitorSettings>
	{
	}
}
