/*
 * Adds per-object start and progress events to the shared scanning events.
 */
using System;

namespace Scanning.Antivirus.Engine
{
	public interface IScanningTaskEvents : IScanningEvents
	{
		event EventHandler<ScanEventArgs> ObjectScanningStarted;
		event EventHandler<ScanEventArgs> ObjectScanInProgress;
	}
}
