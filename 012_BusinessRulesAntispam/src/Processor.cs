/*
 * Scans each transport message with the antispam engine and turns the outcome into a filter action
 * for the interceptor. Process times the scan and wraps the message and result in an
 * AntispamMessageScanned, whose store object is opened lazily through the object store. It then
 * raises MessageScanned, logs the processed message and returns the wrapper's filter action.
 * ScanMessage builds scan settings from the configuration provider, updates performance counters
 * around the engine call and logs timeouts, while CreateEnvelope maps the SMTP session data to the
 * engine's envelope.
 */
using System;
using System.Diagnostics;
using Enterprise.ObjectStore;
using BusinessRules.Scanning;
using Scanning.Antispam;
using Enterprise.Common;
using InterceptorContext;
using Exchange.Scanning.Antispam;
using BusinessRules.Scanning.Logging;
using BusinessRules.Scanning.Transport;
using Enterprise.Common.Logging;
using KasEnvelope = Exchange.Scanning.Antispam.Interfaces.Envelope;

namespace BusinessRules.Antispam
{
	public class Processor : Processor<AntispamMessage>, IProcessorEvents<IMessageScanContext<IAntispamMessage, AntispamScanResult>>
	{
        /// <summary>
        /// Gets or sets the scan is timed out message format.
        /// </summary>
        /// <value>
        /// The scan is timed out message format.
        /// </value>
	    public string ScanIsTimedOutMessageFormat { get; set; }

		private readonly IAntispamScanner _scanner;
		private readonly IObjectStore _objectStore;
		private readonly IComponentLogger _logger;
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;
		private readonly IScanningLogger<IAntispamMessage, AntispamScanResult> _scanningLogger;
		private readonly Common.PerformanceCounters.IPerformanceCounterRepository<Exchange.Scanning.Antispam.Interfaces.KasStatus> _performanceCounterRepository;
		/// <summary>
		/// Starts with an empty handler so the event can be raised without a null check when nobody
		/// has subscribed.
		/// </summary>
		public event Action<IMessageScanContext<IAntispamMessage, AntispamScanResult>> MessageScanned = x => {};
        
		public Processor(IAntispamScanner antispamScanner, IAntispamConfigurationProvider antispamConfigurationProvider, IScanningLogger<IAntispamMessage, AntispamScanResult> scanningLogger, Common.PerformanceCounters.IPerformanceCounterRepository<Exchange.Scanning.Antispam.Interfaces.KasStatus> performanceCounterRepository, IObjectStore objectStore, IComponentLogger logger)
		{
            AdvancedGuard.CheckValuesNotNull(antispamScanner, antispamConfigurationProvider, scanningLogger, performanceCounterRepository);

			_scanner = antispamScanner;
		    _scanningLogger = scanningLogger;
		    _performanceCounterRepository = performanceCounterRepository;
			_objectStore = objectStore;
			_logger = logger;
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

        /// <summary>
        /// Processes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="storeObjectId">The id of the corresponding <see cref="IStoreObject"/>.</param>
        /// <param name="updateContent">Tells if the content of the message needs to be written back to the <see cref="IStoreObject"/>.</param>
        /// <param name="failed">Tells if the message processing failed</param>
        /// <returns>The action to be performed by the interceptor.</returns>
        /// <exception cref="ArgumentNullException">If the <paramref name="message"/> parameter is <see langword="null"/>.</exception>
        protected sealed override FilterAction Process(AntispamMessage message, Guid storeObjectId, out bool updateContent, out bool failed)
		{
			// Content is never written back by this processor; this is the only assignment.
			updateContent = false;

		    // Elapsed covers the whole of ScanMessage, including settings creation, counter
		    // updates and logging, and is passed on as ScanningTime.
		    var stopwatch = Stopwatch.StartNew();
			var scanResult = ScanMessage(storeObjectId, message);
			stopwatch.Stop();

			// The store object is opened through a delegate, so the object store is touched only
			// if the wrapper invokes it; the wrapper is disposed once the filter action has been
			// read.
			using (var messageScanResults = new AntispamMessageScanned(message, () => _objectStore.OpenObject(storeObjectId)) { ScanResult = scanResult, ScanningTime = stopwatch.Elapsed })
			{
			    // A scan counts as failed only on an internal engine error or a timeout; any other
			    // status, including spam verdicts, is not a failure.
			    failed = messageScanResults.ScanResult.EngineResult.Status == Exchange.Scanning.Antispam.Interfaces.KasStatus.ScanFailedInternalError || messageScanResults.ScanResult.IsScanTimedOut;

			    // Handlers run synchronously inside the using block, so they see the wrapper
			    // before disposal; an exception from a handler skips the log call and the return.
			    MessageScanned(messageScanResults);
                _scanningLogger.WriteMessageProcessed(messageScanResults, messageScanResults.ScanResult.DataBaseInfo.GmtDateTime, messageScanResults.ScanResult.EngineResult.Status.ToString());

                return messageScanResults.FilterAction;
			}
		}

		/// <summary>
		/// Settings are rebuilt for each message, so configuration changes reach the next scan.
		/// </summary>
		private AntispamScanResult ScanMessage(Guid storeObjectId, ISmtpTransportMessage message)
		{
			var settings = new AntispamScanSettings
			{
				KasConfiguration = _antispamConfigurationProvider.CreateKasConfiguration(),
				FiltrationOptions = _antispamConfigurationProvider.CreateFilterOptions(),
				Timeout = new TimeSpan(0, 0, _antispamConfigurationProvider.PerformanceSettings.TimeoutInSeconds)
			};

			AntispamScanResult scanResult;

            // Both counters are ended when their using blocks dispose, whether or not the scan
            // throws.
            using (_performanceCounterRepository.ActiveScanningThreads.Start())
            {
                using (_performanceCounterRepository.AverageScanningTime.Start())
                {
                    scanResult = _scanner.Scan(storeObjectId, CreateEnvelope(message), settings);

                    _performanceCounterRepository.TotalScanned.Increment();
                    _performanceCounterRepository.ScansPerSecond.Increment();

                    // A timed-out scan is counted under TimedOutScans instead of its engine
                    // status, so the per-status counters cover only scans that finished in time.
                    if (!scanResult.IsScanTimedOut)
                    {
                        _performanceCounterRepository[scanResult.EngineResult.Status].Increment();
                    }
                    else
                    {
                        _performanceCounterRepository.TimedOutScans.Increment();
                    }
                }
            }

		    // The scan result is logged for every message, before any timeout warning.
		    _logger.Write(scanResult, message.Subject);

            // Read once into a local so the check and the format use the same value; an empty
            // format turns the warning off.
            var scanIsTimedOutMessageFormat = this.ScanIsTimedOutMessageFormat;
            if (scanResult.IsScanTimedOut && !string.IsNullOrEmpty(scanIsTimedOutMessageFormat))
            {
                // Example: the format "{0} timed out after {1}" with subject "Hello" gives "Hello
                // timed out after 00:00:30".
                _logger.Write(EventSeverity.Warning, string.Format(scanIsTimedOutMessageFormat, message.Subject, settings.Timeout));
            }

			return scanResult;
		}

		private KasEnvelope CreateEnvelope(ISmtpTransportMessage message)
		{
			var envelope = new KasEnvelope(message.SessionClientAddress, null, message.SessionHelloDomain, message.From, message.GetAllRecipientEmailAddresses());
		    // The envelope is logged with the subject before it is handed to the scanner.
		    _logger.Write(envelope, message.Subject);
			return envelope;
		}
	}
}
