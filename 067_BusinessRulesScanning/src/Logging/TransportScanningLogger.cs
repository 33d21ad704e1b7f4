/*
 * For each processed message, writes one entry to the component logger, built from the message
 * format, then one CSV row with the same sender, recipients, subject, verdict and action plus the
 * current local time, component name and database date. Subclasses can change the format arguments
 * by overriding GetMessageFormatArguments, but the CSV row keeps its fixed columns.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using InterceptorContext;

namespace BusinessRules.Scanning.Logging
{
	/// <summary>
	/// Writes each processed message to the component log, through the message format, and as a
	/// row of the message processing log.
	/// </summary>
	/// <remarks>
	/// The format gets the sender {0}, the recipients {1}, the subject {2}, the verdict {3} and the
	/// action {4}.
	/// </remarks>
	public class TransportScanningLogger<TMessage, TScanResult> : IScanningLogger<TMessage, TScanResult>
		where TMessage : IMessage
	{
		private readonly IComponentLogger<ScanningLoggerEvents> _logger;
		private readonly string _componentName;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly ICsvDataLogger<ScanningLoggerMessage> _csvLogger;
		private readonly string _messageFormat;

		public TransportScanningLogger(IComponentLogger<ScanningLoggerEvents> logger, string componentName, ICurrentTimeProvider currentTimeProvider, ICsvDataLogger<ScanningLoggerMessage> csvLogger, string messageFormat)
		{
			// All five arguments must be non-null, so the writers and the format are used later
			// without further checks.
			AdvancedGuard.CheckValuesNotNull(logger, componentName, currentTimeProvider, csvLogger, messageFormat);
			_logger = logger;
			_componentName = componentName;
			_currentTimeProvider = currentTimeProvider;
			_csvLogger = csvLogger;
			_messageFormat = messageFormat;
		}

		public void WriteMessageProcessed(IMessageScanContext<TMessage, TScanResult> messageScanContext, DateTime databaseDate, string verdict)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			var message = messageScanContext.Message;
			// Turned into text once, so both entries show the same action.
			var action = messageScanContext.FilterAction.ToString();
			// The format's placeholders must fit the argument array: with the default five
			// arguments, a placeholder such as {5} makes string.Format throw, and then the CSV row
			// is not written either.
			_logger.Write(string.Format(_messageFormat, GetMessageFormatArguments(messageScanContext, verdict, action)), ScanningLoggerEvents.MessageProcessed);
			_csvLogger.Write(new ScanningLoggerMessage
			{
				Time = _currentTimeProvider.GetCurrentLocalTime(),
				Component = _componentName,
				From = message.From,
				To = message.AllRecipientEmailAddresses,
				Subject = message.Subject,
				Verdict = verdict,
				Action = action,
				DatabaseDate = databaseDate
			});
		}

		/// <summary>
		/// Keep the order sender, recipients, subject, verdict, action if the format is shared with
		/// this default.
		/// </summary>
		protected virtual object[] GetMessageFormatArguments(IMessageScanContext<TMessage, TScanResult> messageScanContext, string verdict, string action)
		{
			var message = messageScanContext.Message;
			return new object[] { message.From, message.AllRecipientEmailAddresses, message.Subject, verdict, action };
		}
	}
}
