/*
 * Sends one templated email per notification. The factory builds the message from the stored
 * template, the recipient list and the caller's value provider, and the sender then dispatches it
 * asynchronously. Notify returns without waiting for delivery.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Mailing;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class EmailNotifier : INotifier
	{
		private readonly ITemplatedEmailFactory _emailFactory;
		private readonly IEmailSender _emailSender;
		private readonly EmailTemplate _emailTemplate;
		private readonly IList<string> _recepients;

		public EmailNotifier(ITemplatedEmailFactory emailFactory, IEmailSender emailSender,
		                     EmailTemplate emailTemplate, IList<string> recepients)
		{
			_emailFactory = Guard.GetNotNull(emailFactory, "emailFactory");
			_emailSender = Guard.GetNotNull(emailSender, "emailSender");
			_emailTemplate = Guard.GetNotNull(emailTemplate, "emailTemplate");
			_recepients = Guard.GetNotNull(recepients, "recepients");
		}

		#region INotifier Members

		public void Notify(IEntityValueProvider valueProvider)
		{
			Guard.CheckNotNull(valueProvider, "valueProvider");

			// The recipient list is copied into a new array on each call, and that array is what
			// the factory receives.
			IEmailMessage message = _emailFactory.CreateMessage(_emailTemplate, _recepients.ToArray(), valueProvider);
			// The callback only completes the Begin/End pair; the null state argument means no
			// context travels with it.
			_emailSender.BeginSendMessage(message, result => _emailSender.EndSendMessage(result), null);
		}

		#endregion
	}
}
