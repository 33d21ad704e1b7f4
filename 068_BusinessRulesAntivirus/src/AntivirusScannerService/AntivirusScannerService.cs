using System;
using System.Runtime.Serialization;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.ObjectStore;
using Enterprise.Scanning.Antivirus;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;

namespace BusinessRules.Antivirus.AntivirusScannerService
{
	/// <summary>
	/// Scans stored message content with the antivirus engine, in the scanner process.
	/// </summary>
	public class AntivirusScannerService : IAntivirusScannerService
	{
		private readonly IObjectStore _objectStore;
		private readonly AntivirusEngineFacade _antivirusEngineFacade;
		private readonly IComponentLogger _logger;

		public AntivirusScannerService(IObjectStore objectStore, AntivirusEngineFacade antivirusEngineFacade, IComponentLogger logger)
		{
			AdvancedGuard.CheckValuesNotNull(objectStore, antivirusEngineFacade, logger);
			_objectStore = objectStore;
			_antivirusEngineFacade = antivirusEngineFacade;
			_logger = logger;
		}

		/// <summary>
		/// The nesting depth of archives to scan is taken from here before each scan.
		/// </summary>
		public IAntivirusExclusionSettings3 ExclusionSettings { get; set; }

		public AntivirusScannerResult Scan(Guid storeObjectId, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
		{
			if (ExclusionSettings != null && ExclusionSettings.UseMaximumDepth)
			{
				_antivirusEngineFacade.SetMaxDepth(ExclusionSettings.MaximumDepth);
			}

			using (var storeObject = _objectStore.OpenObject(storeObjectId))
			{
				AntivirusCumulativeScanResult scanResult;
				try
				{
					scanResult = new AntivirusScanningTaskScanner().Scan(_antivirusEngineFacade.CreateScanTask(storeObject, timeout, cleaningMode, scanningMode));
				}
				catch (LicenseExpiredOrMissingException)
				{
					// The engine refuses to scan without a licence: a verdict of its own, which crosses
					// to the service (the exception would not); the message gets the error action there.
					scanResult = new AntivirusCumulativeScanResult { EngineResult = AntivirusScanResult.LicenseViolation };
				}
				_logger.Write(EventSeverity.Debug, string.Format("object {0} scanned: {1}", storeObjectId, scanResult));
				return new AntivirusScannerResult
				{
					EngineResult = scanResult.EngineResult,
					VirusesFound = scanResult.VirusesFound,
					CorruptedObjectFound = scanResult.CorruptedObjectFound,
					PasswordProtectedFound = scanResult.PasswordProtectedFound
				};
			}
		}

		/// <summary>
		/// What the scan found, as it crosses to the service.
		/// </summary>
		[DataContract]
		public class AntivirusScannerResult
		{
			[DataMember]
			public AntivirusScanResult EngineResult { get; set; }

			/// <summary>
			/// The names of the threats found, separated by "; ".
			/// </summary>
			[DataMember]
			public string VirusesFound { get; set; }

			[DataMember]
			public bool CorruptedObjectFound { get; set; }

			[DataMember]
			public bool PasswordProtectedFound { get; set; }

			public override string ToString()
			{
				return string.IsNullOrEmpty(VirusesFound) ? EngineResult.ToString() : EngineResult + " (" + VirusesFound + ")";
			}
		}
	}
}
