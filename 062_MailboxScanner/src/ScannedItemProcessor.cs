/*
 * Scans one item by adapting it to the message handler's interfaces. VsapiMessage wraps the item's
 * properties, VsapiMessageSource collects the verdict, and VsapiStoredMessageContent copies the
 * item's stream into a new object-store object. The delay counter times the whole call. After the
 * handler runs, the verdict and any virus info are packed into a ScanningResult, which is logged
 * and returned.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using Common.PerformanceCounters;
using Enterprise.Common.Logging;
using Enterprise.ObjectStore;
using InterceptorContext;

namespace Mailbox.Scanner
{
	public sealed class ScannedItemProcessor : IScannedItemProcessor
	{
		public ScannedItemProcessor(IMessageHandler messageHandler, IObjectStore objectStore, IComponentLogger<LogEventType> logger, IStopwatchCounter delayCounter)
		{
			Enterprise.Common.AdvancedGuard.CheckValuesNotNull(new { messageHandler, objectStore, logger, delayCounter });

			_messageHandler = messageHandler;
			_objectStore = objectStore;
			_logger = logger;
			_delayCounter = delayCounter;
		}

		public ScanningResult Process(IScannedItem item)
		{
			using (_delayCounter.Start())
			{
				// This default is the value returned when properties are unavailable: no virus and
				// empty info.
				var scanningResult = new ScanningResult { VirusInfo = string.Empty, ScannerVerdict = VsapiScannerVerdict.NoVirus };

				try
				{
					Enterprise.Common.Guard.CheckNotNull(item, "item");

					var vsapiMessage = new VsapiMessage(item);
					
					using (var messageSource = new VsapiMessageSource())
					using (var storeObject = _objectStore.CreateObject())
					using (var storedMessageContent = new VsapiStoredMessageContent(item.Stream, storeObject))
					{
						_messageHandler.HandleMessage(vsapiMessage, messageSource, storedMessageContent);

						var verdict = messageSource.Verdict;

		                // The handler can rewrite the content without calling Block or Delete, so
		                // a changed stream under a NoVirus verdict is reported as VirusCleaned.
		                // For example, NoVirus plus an Update call gives VirusCleaned, while
		                // VirusPresent stays VirusPresent.
		                if (messageSource.Verdict == VsapiScannerVerdict.NoVirus && storedMessageContent.Changed)
		                {
		                    verdict = VsapiScannerVerdict.VirusCleaned;
		                }

						scanningResult = new ScanningResult { ScannerVerdict = verdict, VirusInfo = vsapiMessage.VirusInfo ?? string.Empty };

						LogMessageHandling(vsapiMessage, scanningResult);
						return scanningResult;
					}
				}
				catch (MessageBodyOrPropertyIsUnavailableException ex)
				{
					// Unavailable properties do not fail the host's call. The item passes with the
					// default result, and the exception text is logged.
					_logger.Write("Message was skipped because it's properties were unavailable.",
						LogEventType.MessageWasSkippedBecauseItsPropertiesWereUnavailable);
					_logger.Write(EventSeverity.Error, "Property getting exception: " + ex);
					return scanningResult;
				}
				catch (Exception ex)
				{
					// Any other failure is logged in full and rethrown to the caller.
					_logger.Write(EventSeverity.Exception, ex.ToString());
					throw;
				}
			}
		}

		private void LogMessageHandling(IVsapiMessage message, ScanningResult result)
		{
			var text = string.Format(CultureInfo.InvariantCulture, "Vsapi Message handled. {0}\n{1}", message, result);
			_logger.Write(EventSeverity.Error, text);
		}

		private readonly IObjectStore _objectStore;
		private readonly IMessageHandler _messageHandler;
		private readonly IComponentLogger<LogEventType> _logger;
		private readonly IStopwatchCounter _delayCounter;
	}
}
