using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Mailing;

namespace ExchangeWebServicesMailSender
{
	/// <summary>
	/// Provides extensions for <see cref="ITransportingMessageBuilder"/> supporting Fluent Interface.
	/// </summary>
	internal static class EmailFluentInterfaces
	{
        /// <summary>
        /// Sets <b>message subject</b> via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="subject">
        /// Message subject.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        /// <exception cref="ArgumentNullException">builder is <c>null</c>.</exception>
        public static ITransportingMessageBuilder WithSubject(this ITransportingMessageBuilder builder, string subject)
        {
            // Only the builder is checked; the subject passes through unchanged, so null or empty
            // handling rests with the builder's SetSubject.
            Guard.CheckNotNull(builder, "builder");

            // The builder is changed in place and the same instance is returned, so a chain of
            // these calls fills one message.
            builder.SetSubject(subject);

            return builder;
        }

        /// <summary>
        /// Sets <b>message body</b> via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="body">
        /// Message body.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        /// <exception cref="ArgumentNullException">builder is <c>null</c>.</exception>
        public static ITransportingMessageBuilder WithBody(this ITransportingMessageBuilder builder, string body)
        {
            // The body is passed through unchecked; null handling rests with the builder's
            // SetBody.
            Guard.CheckNotNull(builder, "builder");

            builder.SetBody(body);

            return builder;
        }

        /// <summary>
        /// Sets <b>message sender</b> via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="sender">
        /// Message sender.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        /// <exception cref="ArgumentNullException">builder is <c>null</c>.</exception>
        public static ITransportingMessageBuilder WithSender(this ITransportingMessageBuilder builder, string sender)
        {
            // The sender is not validated here; an empty or null sender reaches the builder as
            // given.
            Guard.CheckNotNull(builder, "builder");

            builder.SetSender(sender);

            return builder;
        }

        /// <summary>
        /// Sets <b>recipients</b> appearing in <b>To</b> field
        /// via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="recipients">
        /// Recipients appearing in <b>To</b> field.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        public static ITransportingMessageBuilder To(
                this ITransportingMessageBuilder builder, IEnumerable<string> recipients)
        {
            // There is no separate builder check here, because AddRecipients checks both builder
            // and recipients and throws ArgumentNullException for either.
            return AddRecipients(builder, RecipientType.To, recipients);
        }

        /// <summary>
        /// Sets <b>recipients</b> appearing in <b>Cc</b> field
        /// via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="recipients">
        /// Recipients appearing in <b>Cc</b> field.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        public static ITransportingMessageBuilder Cc(
                this ITransportingMessageBuilder builder, IEnumerable<string> recipients)
        {
            // Recipients are added, never replaced, so calling Cc twice gives the union of both
            // lists, duplicates included.
            return AddRecipients(builder, RecipientType.Cc, recipients);
        }

        /// <summary>
        /// Sets <b>attachments</b> via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="attachments">
        /// Message attachments.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
        /// </returns>
        /// <exception cref="ArgumentNullException">builder is <c>null</c>.</exception>
        public static ITransportingMessageBuilder WithAttachments(
                this ITransportingMessageBuilder builder, IEnumerable<IEmailAttachment> attachments)
        {
            // Only the builder is guarded; a null attachments sequence fails on enumeration with
            // NullReferenceException, not ArgumentNullException.
            Guard.CheckNotNull(builder, "builder");

            // GetContent is handed over as a delegate, not called, so when the bytes are read
            // depends on the builder: MessageBuilder reads them at once, DraftlessMessageBuilder
            // later.
            foreach (IEmailAttachment attachment in attachments)
                builder.AddAttachment(attachment.Name, attachment.GetContent);

            return builder;
        }

        /// <summary>
		/// Sets <b>body type</b> via <see cref="ITransportingMessageBuilder"/> Fluent Interface.
		/// </summary>
		/// <param name="builder">
		/// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
		/// </param>
		/// <param name="bodyType">
		/// <see cref="EmailMessageBodyType"/> determining body type.
		/// </param>
		/// <returns>
		/// <see cref="ITransportingMessageBuilder"/> instance that the extension method is called on.
		/// </returns>
		/// <exception cref="ArgumentNullException">builder is <c>null</c>.</exception>
		public static ITransportingMessageBuilder WithBodyType(
				this ITransportingMessageBuilder builder, EmailMessageBodyType bodyType)
		{
			// Body type goes last in the SendMessage chain, but each setter writes its own field,
			// so the order does not matter.
			Guard.CheckNotNull(builder, "builder");

			builder.SetBodyType(bodyType);

			return builder;
		}

        /// <summary>
        /// Helper method that sets arbitrary list of email recipients.
        /// </summary>
        /// <param name="builder">
        /// <see cref="ITransportingMessageBuilder"/> instance to call extension method on.
        /// </param>
        /// <param name="recipientType">
        /// <see cref="RecipientType"/> specifying recipient type.
        /// </param>
        /// <param name="recipients">
        /// Email recipients.
        /// </param>
        /// <returns>
        /// <see cref="ITransportingMessageBuilder"/> instance that this method is called on.
        /// </returns>
        /// <exception cref="ArgumentNullException">builder or recipients is <c>null</c>.</exception>
        public static ITransportingMessageBuilder AddRecipients(
                ITransportingMessageBuilder builder, RecipientType recipientType, IEnumerable<string> recipients)
        {
            // An empty sequence adds nothing and is allowed; whether a message with no recipients
            // is sent is decided at SendMessage time.
            Guard.CheckNotNull(builder, "builder");
            Guard.CheckNotNull(recipients, "recipients");

            // Each address is forwarded once in the given order; duplicates are not filtered here.
            foreach (string recipient in recipients)
                builder.AddRecipient(recipientType, recipient);

            return builder;
        }
	}
}
