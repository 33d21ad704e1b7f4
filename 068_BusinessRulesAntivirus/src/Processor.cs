/*
 * Scans one stored message and decides what happens to it. Process derives the cleaning mode from
 * the infected action, scans through a pooled scanner service while timing it, maps the verdict to
 * a FilterAction with ChooseAction, lets a subclass copy scan data onto the message, then raises
 * MessageProcessed and logs. The action is returned from the scan context after MessageProcessed
 * has run. Scan turns any exception into a Failure verdict, so ChooseAction gives the error
 * action.
 */
using System;
using System.Diagnostics;
using BusinessRules.Antivirus.AntivirusScannerService;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Logging;
using Common.PerformanceCounters;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.ObjectStore;
using Enterprise.Scanning.Antivirus;
using InterceptorContext;
using Scanning.Antivirus.Engine.Interop;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The core of the antivirus message processors: has the stored message scanned by the scanner
	/// process and chooses the action for the verdict from the settings.
	/// </summary>
	public class Processor<TMessage, TSettings> : Processor<TMessage>
		where TMessage : IMessage
		where TSettings : AntivirusSettings
	{
		private readonly TSettings _settings;
		private readonly IScanningLogger<TMessage, AntivirusScannerResult> _scanningLogger;
		private readonly IPerformanceCounterRepository<AntivirusScanResult> _performanceCounterRepository;
		private readonly ScanningMode _scanningMode;
		private readonly IObjectsPool<IAntivirusScannerService> _scannerServicePool;
		private readonly IObjectStore _objectStore;

		public Processor(TSettings settings, IScanningLogger<TMessage, AntivirusScannerResult> scanningLogger, IResourceProvider resourceProvider, IPerformanceCounterRepository<AntivirusScanResult> performanceCounterRepository, ScanningMode scanningMode, IObjectsPool<IAntivirusScannerService> scannerServicePool, IObjectStore objectStore)
		{
			// ScanningMode is a value type and is not checked.
			AdvancedGuard.CheckValuesNotNull(settings, scanningLogger, resourceProvider, performanceCounterRepository, scannerServicePool, objectStore);
			_settings = settings;
			_scanningLogger = scanningLogger;
			_performanceCounterRepository = performanceCounterRepository;
			_scanningMode = scanningMode;
			_scannerServicePool = scannerServicePool;
			_objectStore = objectStore;
		}

		public IAntivirusExclusionSettings3 ExclusionSettings { get; set; }

		/// <summary>
		/// Raised for each scanned message with the chosen action, before it is returned.
		/// </summary>
		public event Action<IMessageScanContext<TMessage, AntivirusScannerResult>> MessageProcessed = Actions.DoNothing;

		protected override FilterAction Process(TMessage message, Guid storeObjectId, out bool updateContent, out bool failed)
		{
			var actionSettings = _settings.ActionSettings;
			// Deleting infected objects from the message is done by the engine while it scans.
			var cleaningMode = actionSettings.Infected == AntivirusAction.Clean ? CleaningMode.Delete : CleaningMode.Skip;

			// The stopwatch spans only the scan, including the wait for a pooled scanner service;
			// choosing the action and logging are not timed.
			var stopwatch = Stopwatch.StartNew();
			var scanResult = Scan(storeObjectId, cleaningMode);
			stopwatch.Stop();

			var filterAction = ChooseAction(scanResult.EngineResult, actionSettings, out updateContent, out failed);
			// UpdateMessage runs before the event, so handlers and the logger see the message as
			// the subclass left it.
			UpdateMessage(message, scanResult);

			// The stored object is opened through a lambda, so the store is opened only if that
			// lambda is invoked while the context is alive.
			using (var messageScanContext = new MessageScanContext<TMessage, AntivirusScannerResult>(message, () => _objectStore.OpenObject(storeObjectId)) { ScanResult = scanResult, FilterAction = filterAction, ScanningTime = stopwatch.Elapsed })
			{
				MessageProcessed(messageScanContext);
				// The bases issue date is logged as default(DateTime) when there is no update
				// status or it has no date.
				_scanningLogger.WriteMessageProcessed(messageScanContext, _settings.UpdateStatus == null ? default(DateTime) : _settings.UpdateStatus.IssueDate.GetValueOrDefault(), scanResult.ToString());
				return messageScanContext.FilterAction;
			}
		}

		/// <summary>
		/// Gives the message what the processor's caller needs to know of the scan.
		/// </summary>
		protected virtual void UpdateMessage(TMessage message, AntivirusScannerResult scanResult)
		{
		}

		private AntivirusScannerResult Scan(Guid storeObjectId, CleaningMode cleaningMode)
		{
			AntivirusScannerResult scanResult;
			// The counters are started before the pool is asked for a service, so time spent
			// waiting for one counts too; TimeSpan.MaxValue gives the pool wait no limit of its
			// own.
			using (_performanceCounterRepository.ActiveScanningThreads.Start())
			using (_performanceCounterRepository.AverageScanningTime.Start())
			using (var scannerService = _scannerServicePool.GetObject(TimeSpan.MaxValue))
			{
				try
				{
					// TimeoutInSeconds is turned into a TimeSpan, e.g. 30 becomes 00:00:30.
					scanResult = scannerService.Value.Scan(storeObjectId, TimeSpan.FromSeconds(_settings.PerformanceSettings.TimeoutInSeconds), cleaningMode, _scanningMode);
				}
				catch (Exception)
				{
					// The engine could not scan (e.g. it has no bases): the message gets the error action.
					scanResult = new AntivirusScannerResult { EngineResult = AntivirusScanResult.Failure };
				}
			}

			// Every scan is counted, failures included; TimedOut has its own counter, and every
			// other verdict, Failure included, increments the counter the repository's indexer
			// gives for it.
			_performanceCounterRepository.TotalScanned.Increment();
			_performanceCounterRepository.ScansPerSecond.Increment();
			if (scanResult.EngineResult == AntivirusScanResult.TimedOut)
			{
				_performanceCounterRepository.TimedOutScans.Increment();
			}
			else
			{
				_performanceCounterRepository[scanResult.EngineResult].Increment();
			}
			return scanResult;
		}

		private FilterAction ChooseAction(AntivirusScanResult engineResult, IAntivirusActionSettings actionSettings, out bool updateContent, out bool failed)
		{
			// Both flags start false and only some verdicts set them: Disinfected and cleaned
			// Infected or Suspicious set updateContent, TimedOut and unlisted verdicts set failed.
			updateContent = false;
			failed = false;
			switch (engineResult)
			{
				case AntivirusScanResult.Clean:
				case AntivirusScanResult.Nonscanned:
				case AntivirusScanResult.Skipped:
					return FilterAction.Allow;
				case AntivirusScanResult.Disinfected:
					updateContent = true;
					return FilterAction.Allow;
				case AntivirusScanResult.Infected:
				case AntivirusScanResult.Suspicious:
					// Example: Suspicious with Delete gives Delete; with Clean it gives Allow and
					// updateContent true; any other setting gives Allow with the content
					// untouched.
					if (actionSettings.Infected == AntivirusAction.Delete)
					{
						return FilterAction.Delete;
					}
					// With Clean the engine has deleted the infected objects from the stored content.
					updateContent = actionSettings.Infected == AntivirusAction.Clean;
					return FilterAction.Allow;
				case AntivirusScanResult.PasswordProtected:
					// Protected and corrupted objects are either deleted or passed; any setting
					// but Delete lets the message through.
					return actionSettings.Protected == AntivirusRestrictedAction.Delete ? FilterAction.Delete : FilterAction.Allow;
				case AntivirusScanResult.Corrupted:
					return actionSettings.Corrupted == AntivirusRestrictedAction.Delete ? FilterAction.Delete : FilterAction.Allow;
				case AntivirusScanResult.TimedOut:
					failed = true;
					return _settings.TimeoutFilterAction;
				// Failure, which Scan sets on an exception, lands here along with any verdict not
				// listed above.
				default:
					failed = true;
					return _settings.ErrorFilterAction;
			}
		}
	}
}
