/*
 * Skips a message that has at least one recipient when every recipient matches some pattern from
 * GetRecipientAddressWhiteList; that list is empty unless a subclass overrides it, so by default
 * nothing is skipped. A skip is written twice: a debug line with subject and recipients, and an
 * event carrying the subject.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Enterprise.Common;
using Enterprise.Common.Logging;
using InterceptorContext;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Skips a message whose recipients are all on the white list.
	/// </summary>
	public abstract class RecipientAddressBasedFilter<T> : PreprocessFilter<T>
		where T : IMessage
	{
		private readonly IComponentLogger _logger;
		private readonly IComponentLogger<MessageFilterEvents> _reactiveTestsLogger;

		protected RecipientAddressBasedFilter(IComponentLogger logger, IComponentLogger<MessageFilterEvents> reactiveTestsLogger)
		{
			AdvancedGuard.CheckValuesNotNull(logger, reactiveTestsLogger);
			_logger = logger;
			_reactiveTestsLogger = reactiveTestsLogger;
		}

		protected override bool MustMessageBeSkipped(T message)
		{
			if (!AreAllRecipientsWhiteListed(message))
			{
				return false;
			}

			_logger.Write(EventSeverity.Debug, string.Format("all recipients of '{0}' are excluded: {1}", message.Subject, message.AllRecipientEmailAddresses));
			_reactiveTestsLogger.Write(message.Subject, MessageFilterEvents.AllRecipientsWhiteListed);
			return true;
		}

		protected virtual bool AreAllRecipientsWhiteListed(T message)
		{
			// Materialized once per message so every recipient is tested against the same patterns
			// without enumerating the source again.
			var whiteList = GetRecipientAddressWhiteList().ToArray();
			var recipients = message.GetAllRecipientEmailAddresses();
			// With no recipients, Any() is false and the message is scanned; with an empty white
			// list, no recipient matches.
			return recipients.Any() && recipients.All(recipient => whiteList.Any(regex => regex.IsMatch(recipient)));
		}

		protected virtual IEnumerable<Regex> GetRecipientAddressWhiteList()
		{
			return Enumerable.Empty<Regex>();
		}
	}
}
