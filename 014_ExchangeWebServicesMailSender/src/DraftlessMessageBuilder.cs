using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Enterprise.Common;
using Enterprise.Common.Mailing;
using ExchangeWebServicesMailSender.WebReference;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// An implementation of <see cref="ITransportingMessageBuilder"/> that uses MIME content mechanism provided
    /// by EWS to send emails via <see cref="IMimeTransporter"/>. Unlike <see cref="MessageBuilder"/>
    /// this one does not store temporary drafts in Exchange drafts folder.
    /// </summary>
    internal sealed class DraftlessMessageBuilder : ITransportingMessageBuilder
    {
        private readonly SendableMessage _sendableMessage;
        private readonly RecipientsAccumulator _recipientsAccumulator = new RecipientsAccumulator();
        private readonly MimeWriter _mimeWriter = new MimeWriter();

        /// <summary>
        /// Creates the instance of <see cref="DraftlessMessageBuilder"/> instance with
        /// <see cref="IExchangeWebServices"/> specified.
        /// </summary>
        /// <param name="exchangeWebServices">
        /// <see cref="IExchangeWebServices"/>.
        /// </param>
        public DraftlessMessageBuilder(IExchangeWebServices exchangeWebServices)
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
            _mimeWriter.Body = body;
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
            // Attachment bytes are not read until the MIME strings are produced in SendMessage.
            _mimeWriter.Attachments.Add(new KeyValuePair<string, Func<byte[]>>(name, contentGetter));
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
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "This violates CA. Code is expressive enough (thanks to using directive and try block),"
                    + "however, code analysis tool does not understand that.")]
        public void SendMessage()
        {
            // With no recipients, the method returns without sending and without an exception.
            if (!_recipientsAccumulator.SetupRecipients(_sendableMessage.Message))
                return;

            using (var ms = new MemoryStream())
            {
                // ASCII encoding is used, so any non-ASCII character from the MIME writer is
                // replaced with '?'.
                using (var sw = new StreamWriter(ms, Encoding.ASCII))
                {
                    // EWS needs CRLF line ends, let's make sure that WriteLine does
                    // WriteLine writes CrLf line ends on Windows that's why it is safe to use it.
                    foreach (string mimeString in _mimeWriter.GetMimeStrings())
                        sw.WriteLine(mimeString);

                    // Flush comes before ms.ToArray, or buffered text would be missing from the
                    // Base64 content.
                    sw.Flush();

                    _sendableMessage.Message.MimeContent = new MimeContentType
                    {
                        Value = Convert.ToBase64String(ms.ToArray())
                    };
                }
            }

            _sendableMessage.SendDraftlessMessage();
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
