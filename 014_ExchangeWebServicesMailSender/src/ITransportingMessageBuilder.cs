using System;
using Enterprise.Common.Mailing;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Builds one email message part by part and sends it through the mail server.
    /// </summary>
    public interface ITransportingMessageBuilder : IDisposable
    {
        /// <summary>
        /// Sets the message subject.
        /// </summary>
        void SetSubject(string subject);

        /// <summary>
        /// Sets the message body.
        /// </summary>
        void SetBody(string body);

        /// <summary>
        /// Sets the type of the message body.
        /// </summary>
        void SetBodyType(EmailMessageBodyType bodyType);

        /// <summary>
        /// Sets the message sender.
        /// </summary>
        void SetSender(string sender);

        /// <summary>
        /// Adds a recipient of the given type.
        /// </summary>
        void AddRecipient(RecipientType recipientType, string recipient);

        /// <summary>
        /// Adds an attachment whose content is read by <paramref name="contentGetter"/>.
        /// </summary>
        void AddAttachment(string name, Func<byte[]> contentGetter);

        /// <summary>
        /// Sends the built message.
        /// </summary>
        void SendMessage();
    }
}
