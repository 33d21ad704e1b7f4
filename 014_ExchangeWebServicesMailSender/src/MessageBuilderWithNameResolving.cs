using System;

using Enterprise.Common;
using Enterprise.Common.Mailing;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Sender delegates messages to <see cref="_messageWithUnchangedRecipientsBuilder"/> or to <see cref="_messageWithResolvedRecipientsBuilder"/> depending
    /// on whether we should resolve recipients of the message or not.
    /// <para />
    /// <see cref="ITransportingMessageBuilder"/> meets the criteria of Chain of Responsibility pattern, but is slightly modified by logic of
    /// delegating message building to the next member of the chain, and that's why this it not described as (similar) pattern.
    /// </summary>
    internal sealed class MessageBuilderWithNameResolving : ITransportingMessageBuilder
    {
        private readonly ITransportingMessageBuilder _messageWithUnchangedRecipientsBuilder;
        private readonly ITransportingMessageBuilder _messageWithResolvedRecipientsBuilder;
        private readonly IRecipientNameResolver _nameResolver;

        /// <summary>
        /// Creates new <see cref="MessageBuilderWithNameResolving" /> with submembers of responsibility chain.
        /// </summary>
        /// <param name="messageWithUnchangedRecipientsBuilder">The message with unchanged recipients builder.</param>
        /// <param name="messageWithResolvedRecipientsBuilder">The message with recipients resolved builder.</param>
        /// <param name="nameResolver">The name resolver.</param>
        public MessageBuilderWithNameResolving(ITransportingMessageBuilder messageWithUnchangedRecipientsBuilder,
                                               ITransportingMessageBuilder messageWithResolvedRecipientsBuilder, IRecipientNameResolver nameResolver)
        {
            Guard.CheckNotNull(messageWithUnchangedRecipientsBuilder, "messageWithUnchangedRecipientsBuilder");
            Guard.CheckNotNull(messageWithResolvedRecipientsBuilder, "messageWithResolvedRecipientsBuilder");
            Guard.CheckNotNull(nameResolver, "nameResolver");

            _messageWithUnchangedRecipientsBuilder = messageWithUnchangedRecipientsBuilder;
            _messageWithResolvedRecipientsBuilder = messageWithResolvedRecipientsBuilder;
            _nameResolver = nameResolver;
        }

        /// <summary>
        /// Sets message subject.
        /// </summary>
        /// <param name="subject">
        /// The subject of message.
        /// </param>
        public void SetSubject(string subject)
        {
            // Both builders get the same subject, body, sender, attachments and body type, since
            // either may end up holding recipients.
            _messageWithUnchangedRecipientsBuilder.SetSubject(subject);
            _messageWithResolvedRecipientsBuilder.SetSubject(subject);
        }

        /// <summary>
        /// Sets message body.
        /// </summary>
        /// <param name="body">
        /// The body of message.
        /// </param>
        public void SetBody(string body)
        {
            _messageWithUnchangedRecipientsBuilder.SetBody(body);
            _messageWithResolvedRecipientsBuilder.SetBody(body);
        }

        /// <summary>
        /// Sets message sender.
        /// </summary>
        /// <param name="sender">
        /// The message sender.
        /// </param>
        public void SetSender(string sender)
        {
            _messageWithUnchangedRecipientsBuilder.SetSender(sender);
            _messageWithResolvedRecipientsBuilder.SetSender(sender);
        }

        /// <summary>
        /// Adds the recipient to message.
        /// </summary>
        /// <param name="recipientType">
        /// Type of the recipient.
        /// </param>
        /// <param name="recipient">
        /// Recipient.
        /// </param>
        public void AddRecipient(RecipientType recipientType, string recipient)
        {
            // Each recipient goes to exactly one of the two builders, so a message with both plain
            // and resolved names is split between the two builders rather than carried by one.
            bool needToResolve = _nameResolver.IsRecipientResolvingRequired(recipient);

            if (!needToResolve)
            {
                _messageWithUnchangedRecipientsBuilder.AddRecipient(recipientType, recipient);
                return;
            }

            // Resolution happens once, at add time, so the address book is asked once per
            // recipient that fails the pattern, even if it is added again.
            string resolvedRecipient = _nameResolver.ResolveRecipient(recipient);
            _messageWithResolvedRecipientsBuilder.AddRecipient(recipientType, resolvedRecipient);
        }

        /// <summary>
        /// Adds the attachment to message.
        /// </summary>
        /// <param name="name">
        /// Name of the attachment.
        /// <para />
        /// The rules of choosing a name are described in "Attachment Names" section of documentation at
        /// http://go.microsoft.com/fwlink/?LinkId=150569
        /// </param>
        /// <param name="contentGetter">
        /// Function which gets attachment contents.
        /// </param>
        public void AddAttachment(string name, Func<byte[]> contentGetter)
        {
            // The same content getter is handed to both builders, so it may be called once by
            // each.
            _messageWithUnchangedRecipientsBuilder.AddAttachment(name, contentGetter);
            _messageWithResolvedRecipientsBuilder.AddAttachment(name, contentGetter);
        }

        /// <summary>
        /// Sets type of the body.
        /// </summary>
        /// <param name="bodyType">
        /// Type of the body (<see cref="EmailMessageBodyType.Html" /> or <see cref="EmailMessageBodyType.Text" />).
        /// </param>
        public void SetBodyType(EmailMessageBodyType bodyType)
        {
            _messageWithUnchangedRecipientsBuilder.SetBodyType(bodyType);
            _messageWithResolvedRecipientsBuilder.SetBodyType(bodyType);
        }

        /// <summary>
        /// Sends the message.
        /// </summary>
        public void SendMessage()
        {
            // The unchanged-recipients builder always sends first; if it throws, the
            // resolved-recipients builder never sends.
            _messageWithUnchangedRecipientsBuilder.SendMessage();
            _messageWithResolvedRecipientsBuilder.SendMessage();
        }

        /// <summary>
        /// Disposes message builder.
        /// </summary>
        public void Dispose()
        {
            // The unchanged-recipients builder is always disposed first; if its Dispose throws,
            // the second builder is not disposed.
            _messageWithUnchangedRecipientsBuilder.Dispose();
            _messageWithResolvedRecipientsBuilder.Dispose();
        }
    }
}
