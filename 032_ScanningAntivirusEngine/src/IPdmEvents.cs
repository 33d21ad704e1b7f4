/*
 * Declares the PDM detection events, twenty-two in all, one per reported behaviour; every event
 * carries PdmThreatEventArgs with the object name and the PdmActions value describing what the
 * threat did.
 */
using System;

namespace Scanning.Antivirus.Engine
{
	public interface IPdmEvents
	{
		/// <summary>
		/// All of these events share one argument type, so a single handler method can be attached
		/// to several of them and read Action from the arguments to see the reported activity.
		/// </summary>
		event EventHandler<PdmThreatEventArgs> NetworkWormDetected;
		event EventHandler<PdmThreatEventArgs> AutostartRegistrationDetected;
		event EventHandler<PdmThreatEventArgs> P2PWormDetected;
		event EventHandler<PdmThreatEventArgs> NetworkCopyDetected;
		event EventHandler<PdmThreatEventArgs> RedirectDetected;
		event EventHandler<PdmThreatEventArgs> RootkitDetected;
		event EventHandler<PdmThreatEventArgs> InvaderDetected;
		event EventHandler<PdmThreatEventArgs> InvaderLoaderDetected;
		event EventHandler<PdmThreatEventArgs> SuspiciousSystemActivityDetected;
		event EventHandler<PdmThreatEventArgs> HiddenInstallationDetected;
		event EventHandler<PdmThreatEventArgs> BufferOverrunDetected;
		event EventHandler<PdmThreatEventArgs> DataExecutionDetected;
		event EventHandler<PdmThreatEventArgs> HostsModificationDetected;
		event EventHandler<PdmThreatEventArgs> DownloaderDetected;
		event EventHandler<PdmThreatEventArgs> TrojanDetected;
		event EventHandler<PdmThreatEventArgs> DriverInstallationDetected;
		event EventHandler<PdmThreatEventArgs> PersonalDataAccessDetected;
		event EventHandler<PdmThreatEventArgs> HiddenDataSendDetected;
		event EventHandler<PdmThreatEventArgs> KeyLoggerDetected;
		event EventHandler<PdmThreatEventArgs> IrpTableChangeDetected;
		event EventHandler<PdmThreatEventArgs> NegativePidDetected;
		event EventHandler<PdmThreatEventArgs> DnsQueryDetected;
	}
}
