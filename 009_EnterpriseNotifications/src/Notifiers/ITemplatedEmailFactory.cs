/*
 * Contract for building an email message from a template, recipients and entity values.
 */
using Enterprise.Common.Mailing;

namespace Enterprise.Notifications.Notifiers
{
	public interface ITemplatedEmailFactory
	{
		IEmailMessage CreateMessage(EmailTemplate emailTemplate, string[] recepients, IEntityValueProvider valueProvider);
	}
}
