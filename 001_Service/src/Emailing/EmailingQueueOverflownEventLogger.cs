/*
 * Writes an OverflowError entry to the component log each time the given email queue raises
 * Overflown. The localized message is resolved once in the constructor, so every entry carries the
 * same text.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace Service.Emailing
{
	public class EmailingQueueOverflownEventLogger
	{
		private readonly IComponentLogger<ExchangeWebServicesMailSender.LogEventType> _componentLogger;
		private readonly string _message;

		public EmailingQueueOverflownEventLogger(IComponentLogger<ExchangeWebServicesMailSender.LogEventType> componentLogger, IResourceProvider resourceProvider, LimitedQueue<Job> emailsToBeSent)
		{
			AdvancedGuard.CheckValuesNotNull(componentLogger, resourceProvider, emailsToBeSent);

			_componentLogger = componentLogger;

			_message = ResourcesStringsResourceProviderHelper.GetString_Mailer_EmailSenderQueueIsOverflown(resourceProvider);

			// Subscribing here ties this logger to the queue for as long as the queue keeps the
			// handler, with no unsubscribe path shown.
			emailsToBeSent.Overflown += LogEmailingQueueOverflown;
		}

		public void LogEmailingQueueOverflown()
		{
			_componentLogger.Write(_message, ExchangeWebServicesMailSender.LogEventType.OverflowError);
		}
	}
}
