/*
 * Specialises the antivirus processor for mailbox store items. Its only change is UpdateMessage,
 * which Process calls after choosing the action and before raising MessageProcessed and logging.
 */
using BusinessRules.Antivirus.AntivirusScannerService;
using BusinessRules.Scanning.Logging;
using Common.PerformanceCounters;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.ObjectStore;
using Enterprise.Scanning.Antivirus;
using Scanning.Antivirus.Engine.Interop;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The core of the mailbox antivirus processor: the store gets the names of the threats found.
	/// </summary>
	public class VsapiProcessor<TSettings> : Processor<VsapiMessage, TSettings>
		where TSettings : AntivirusSettings
	{
		public VsapiProcessor(TSettings settings, IScanningLogger<VsapiMessage, AntivirusScannerResult> scanningLogger, IResourceProvider resourceProvider, IPerformanceCounterRepository<AntivirusScanResult> performanceCounterRepository, ScanningMode scanningMode, IObjectsPool<IAntivirusScannerService> scannerServicePool, IObjectStore objectStore)
			: base(settings, scanningLogger, resourceProvider, performanceCounterRepository, scanningMode, scannerServicePool, objectStore)
		{
		}

		protected override void UpdateMessage(VsapiMessage message, AntivirusScannerResult scanResult)
		{
			// VirusesFound is copied as it is, so it may be null, for example when Scan replaced a
			// thrown exception with a bare Failure result; any earlier VirusInfo on the message is
			// overwritten.
			message.VirusInfo = scanResult.VirusesFound;
		}
	}
}
