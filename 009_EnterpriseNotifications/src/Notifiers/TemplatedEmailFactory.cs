/*
 * Builds an email message from a template. It adds each recipient in order, then expands the
 * subject and body templates through one transformator against the same value provider. The
 * transformator is fixed at construction and shared by every message.
 */
using Enterprise.Common;
using Enterprise.Common.Mailing;
using Enterprise.Notifications.Transformation;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class TemplatedEmailFactory : ITemplatedEmailFactory
	{
		private readonly ITemplateTransformator _templateTransformator;

		public TemplatedEmailFactory(ITemplateTransformator templateTransformator)
		{
			_templateTransformator = Guard.GetNotNull(templateTransformator, "templateTransformator");
		}

		#region ITemplatedEmailFactory Members

		public IEmailMessage CreateMessage(EmailTemplate emailTemplate, string[] recepients, IEntityValueProvider valueProvider)
		{
			Guard.CheckNotNull(emailTemplate, "emailTemplate");
			Guard.CheckNotNull(recepients, "recepients");
			Guard.CheckNotNull(valueProvider, "valueProvider");

			var message = new EmailMessage();
			// An empty recipient array yields a message with no To recipients; no error is raised
			// here.
			foreach (string recepient in recepients)
			{
				message.ToRecipients.Add(recepient);
			}

			// Subject and body are expanded separately, so an entity function runs once for each
			// template that references it.
			message.Subject = _templateTransformator.Transform(emailTemplate.SubjectTemplate, valueProvider);

			message.Body = _templateTransformator.Transform(emailTemplate.BodyTemplate, valueProvider);
			// The body type is set to HTML whatever the template contains.
			message.BodyType = EmailMessageBodyType.Html;

			return message;
		}

		#endregion
	}
}
