/*
 * Builds one composite notifier per configuration subset, using shared parts supplied at
 * construction. The product log notifier is always included. The event log notifier is added only
 * when the subset asks for it. A new email notifier is added only when at least one recipient
 * results. Recipients come from the caller's list, then the subset's additional addresses, then
 * the administrator address, in that order.
 */
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Mailing;
using Enterprise.Configuration.Subsets.Notifications;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class NotifierFactory
	{
		private readonly ITemplatedEmailFactory _emailFactory;
		private readonly IEmailSender _emailSender;
		private readonly EmailTemplate _emailTemplate;
		private readonly EventLogNotifier _eventLogNotifier;
		private readonly INotifier _productLogNotifier;

		public NotifierFactory(ITemplatedEmailFactory emailFactory, IEmailSender emailSender,
		                       EmailTemplate emailTemplate, EventLogNotifier eventLogNotifier, INotifier productLogNotifier)
		{
			_emailFactory = Guard.GetNotNull(emailFactory, "emailFactory");
			_emailSender = Guard.GetNotNull(emailSender, "emailSender");
			_emailTemplate = Guard.GetNotNull(emailTemplate, "emailTemplate");
			_eventLogNotifier = Guard.GetNotNull(eventLogNotifier, "eventLogNotifier");
			_productLogNotifier = Guard.GetNotNull(productLogNotifier, "productLogNotifier");
		}

		public INotifier CreateNotifier(INotificationSubset subset,
		                                IEnumerable<string> additionalRecipients, string administratorEmail)
		{
			Guard.CheckNotNull(subset, "subset");
			Guard.CheckNotNull(additionalRecipients, "additionalRecipients");

			var notifiers = new List<INotifier> {_productLogNotifier};

			if (subset.ReportToEventLog)
			{
				notifiers.Add(_eventLogNotifier);
			}

			// Copying the caller's sequence means adding addresses never alters it. Duplicates are
			// not removed, so an address found in two sources is added twice.
			var recipients = new List<string>(additionalRecipients);
			if (subset.SendEmailToAdditionalAddresses)
			{
				recipients.AddRange(EmailHelper.SplitRecipients(subset.AdditionalAddresses));
			}

			// A null or empty administrator address is skipped even when the subset requests
			// administrator email.
			if (subset.SendEmailToAdministrator && !string.IsNullOrEmpty(administratorEmail))
			{
				recipients.Add(administratorEmail);
			}

			// Example: no caller recipients and both email flags off leave the list empty. The
			// result then holds only the product log notifier, plus the event log notifier if it
			// is enabled.
			if (recipients.Count > 0)
			{
				notifiers.Add(new EmailNotifier(_emailFactory, _emailSender, _emailTemplate, recipients));
			}

			return new NotifierAggregator(notifiers.ToArray());
		}
	}
}
