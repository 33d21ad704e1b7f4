using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Mailing;
using ExchangeWebServicesMailSender.WebReference;
using BodyType = ExchangeWebServicesMailSender.WebReference.BodyType;
using EmailMessageBodyType = Enterprise.Common.Mailing.EmailMessageBodyType;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// An implementation of <see cref="ITransportingMessageBuilder"/> that uses EWS to send emails.
    /// </summary>
    internal sealed class MessageBuilder : ITransportingMessageBuilder
    {
        private readonly SendableMessage _sendableMessage;
        private readonly RecipientsAccumulator _recipientsAccumulator = new RecipientsAccumulator();
        private readonly List<AttachmentType> _attachments = new List<AttachmentType>();

        /// <summary>
        /// Creates the instance of <see cref="MessageBuilder"/> instance with
        /// <see cref="IExchangeWebServices"/> specified.
        /// </summary>
        /// <param name="exchangeWebServices">
        /// <see cref="IExchangeWebServices"/>.
        /// </param>
        public MessageBuilder(IExchangeWebServices exchangeWebServices)
        {
            _sendableMessage = new SendableMessage(exchangeWebServices);
        }


        #region Implementation of ISendableMessage

        /// <summary>
        /// <see cref="ISendableMessage.SetSubject"/>.
        /// </summary>
        /// <param name="subject">
        /// Subject to set.
        /// </param>
        public void SetSubject(string subject)
        {
            _sendableMessage.Subject = subject;
        }

        /// <summary>
        /// <see cref="ISendableMessage.SetBody"/>.
        /// </summary>
        /// <param name="body">
        /// Message body to set.
        /// </param>
        public void SetBody(string body)
        {
            _sendableMessage.Body = body;
        }

        /// <summary>
        /// <see cref="ISendableMessage.SetSender"/>.
        /// </summary>
        /// <param name="sender">
        /// Sender.
        /// </param>
        public void SetSender(string sender)
        {
            _sendableMessage.Sender = sender;
        }

        /// <summary>
        /// Adds recipient specifying recipient type.
        /// </summary>
        /// <param name="recipientType">
        /// <see cref="RecipientType"/>.
        /// </param>
        /// <param name="recipient">
        /// Recipient to add.
        /// </param>
        public void AddRecipient(RecipientType recipientType, string recipient)
        {
            _recipientsAccumulator.Add(recipientType, recipient);
        }

        /// <summary>
        /// <see cref="ISendableMessage.AddAttachment"/>.
        /// </summary>
        /// <param name="name">
        /// Attachment name.
        /// </param>
        /// <param name="contentGetter">
        /// Attachment content getter.
        /// </param>
        public void AddAttachment(string name, Func<byte[]> contentGetter)
        {
            // The content getter is called right away, so a getter that fails throws while the
            // message is being built.
            _attachments.Add(new FileAttachmentType {Name = name, Content = contentGetter()});
        }

        /// <summary>
        /// Sets <see cref="EmailMessageBodyType"/> to send.
        /// </summary>
        /// <param name="bodyType">
        /// <see cref="EmailMessageBodyType"/>.
        /// </param>
        public void SetBodyType(EmailMessageBodyType bodyType)
        {
            _sendableMessage.BodyType = bodyType;
        }

        /// <summary>
        /// Builds and sends the message.
        /// </summary>
        /// <exception cref="OperationException">
        /// Message could not be sent or account does not exist.
        /// Looks into server message for details.
        /// </exception>
        public void SendMessage()
        {
            if (!_recipientsAccumulator.SetupRecipients(_sendableMessage.Message))
                return;

            // The order is fixed: the draft must exist to get an ID, attachments are added to it,
            // then the draft is sent.
            _sendableMessage.SaveMessageDraft();
            _sendableMessage.UploadAttachments(_attachments);
            _sendableMessage.SendDraftedMessage();
        }
        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// <see cref="ISendableMessage.Dispose"/>
        /// </summary>
        public void Dispose()
        {
            _sendableMessage.Dispose();
        }
        #endregion
    }
}
