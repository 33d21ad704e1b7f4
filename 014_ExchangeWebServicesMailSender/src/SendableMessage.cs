using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Mailing;

using ExchangeWebServicesMailSender.WebReference;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Class designed to adapt <see cref="MessageType"/> to <see cref="ITransportingMessageBuilder"/>.
    /// </summary>
    internal sealed class SendableMessage : IDisposable
    {
        private readonly IExchangeWebServices _exchangeWebServices;
        private ItemIdType _draftMessageId;
        private EmailMessageBodyType _bodyType;

        /// <summary>
        /// Initializes new instance of <see cref="SendableMessage"/>.
        /// </summary>
        /// <param name="exchangeWebServices">
        /// The instance of <see cref="IExchangeWebServices"/>.
        /// </param>
        public SendableMessage(IExchangeWebServices exchangeWebServices)
        {
            Guard.CheckNotNull(exchangeWebServices, "exchangeWebServices");

            _exchangeWebServices = exchangeWebServices;
            // The defaults make the message an ordinary unread note with normal sensitivity;
            // IsReadSpecified is needed for IsRead to be serialized at all.
            Message = new MessageType
                      {
                          ItemClass = "IPM.Note",
                          IsRead = false,
                          IsReadSpecified = true,
                          Sensitivity = SensitivityChoicesType.Normal
                      };
        }

        /// <summary>
        /// Gets message that is adapted.
        /// </summary>
        public MessageType Message
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets message subject.
        /// </summary>
        public string Subject
        {
            get
            {
                return Message.Subject;
            }
            set
            {
                Message.Subject = value;
            }
        }

        /// <summary>
        /// Gets or sets message body.
        /// </summary>
        public string Body
        {
            get
            {
                return Message.Body == null
                           ? null
                           : Message.Body.Value;
            }
            set
            {
                // The body type is taken from BodyType when the body is set; setting BodyType
                // later still updates it through that setter.
                Message.Body = value == null
                                   ? null
                                   : new BodyType
                                     {
                                         BodyType1 = ToMessageBodyType(BodyType),
                                         Value = value
                                     };
            }
        }

        /// <summary>
        /// Gets or sets message sender.
        /// </summary>
        public string Sender
        {
            get
            {
                return Message.From == null
                           ? null
                           : Message.From.Item.EmailAddress;
            }
            set
            {
                Message.From = value == null
                                   ? null
                                   : new SingleRecipientType
                                     {
                                         Item = new EmailAddressType
                                                {
                                                    EmailAddress = value
                                                }
                                     };
            }
        }

        /// <summary>
        /// Saves the message draft.
        /// </summary>
        public void SaveMessageDraft()
        {
            var toFolderId = new TargetFolderIdType
                             {
                                 Item = new DistinguishedFolderIdType
                                        {
                                            Id = DistinguishedFolderIdNameType.drafts
                                        }
                             };

            // The returned id is kept so that attachments, sending and cleanup in Dispose can
            // refer to the saved draft.
            _draftMessageId = _exchangeWebServices.CreateMessage(Message, toFolderId, MessageDispositionType.SaveOnly);
        }

        /// <summary>
        /// Uploads and attaches the given attachments to previously saved message draft.
        /// </summary>
        /// <param name="attachments">
        /// The attachments to upload.
        /// </param>
        public void UploadAttachments(IEnumerable<AttachmentType> attachments)
        {
            Guard.CheckNotNull(attachments, "attachments");

            // An empty list returns here before the draft check, so no attachments is allowed even
            // without a saved draft.
            if (!attachments.Any())
            {
                return;
            }

            if (_draftMessageId == null)
            {
                throw new InvalidOperationException("ExchangeWebServicesSendableMessage.SaveMessageDraft() should have been called before UploadAttachments() call.");
            }

            // The id is replaced with the one the service returns, since adding attachments yields
            // the id that later calls must use.
            _draftMessageId = _exchangeWebServices.AddAttachmentsToMessage(_draftMessageId, attachments);
        }

        /// <summary>
        /// Sends the formerly drafted message.
        /// <para />
        /// <see cref="SaveMessageDraft"/> should have been called before this call as well as <see cref="UploadAttachments"/> if Message contained them
        /// during <see cref="SaveMessageDraft"/>.
        /// </summary>
        public void SendDraftedMessage()
        {
            if (_draftMessageId == null)
            {
                throw new InvalidOperationException("ExchangeWebServicesSendableMessage.SaveMessageDraft() should have been called before SendDraftedMessage() call.");
            }

            _exchangeWebServices.SendMessage(_draftMessageId, false);
            // Clearing the id after sending stops Dispose from deleting a draft that has already
            // been sent.
            _draftMessageId = null;
        }

        /// <summary>
        /// Sends draftless message.
        /// </summary>
        /// <remarks>
        /// You may want to use this method only when you want to send message without saving it to drafts folder.
        /// Please note that attachments are currently feasible only to drafted messages, and that can
        /// be the reason to choose <see cref="SendDraftedMessage"/> over <see cref="SendDraftlessMessage"/> even
        /// if you don't want to save message to drafts folder.
        /// </remarks>
        public void SendDraftlessMessage()
        {
            // A saved draft blocks this path, so that the same message is not both left in drafts
            // and sent a second time.
            if (_draftMessageId != null)
            {
                throw new InvalidOperationException("You have put the message in drafts folder, so it's impossible to sent it in draftless mode.");
            }

            _exchangeWebServices.CreateMessage(Message, null, MessageDispositionType.SendOnly);
        }

        /// <summary>
        /// Gets or sets type body type.
        /// </summary>
        public EmailMessageBodyType BodyType
        {
            get
            {
                return _bodyType;
            }
            set
            {
                _bodyType = value;

                // With no body yet, only the stored type changes; the Body setter applies it
                // later.
                if (Message.Body != null)
                {
                    Message.Body.BodyType1 = ToMessageBodyType(value);
                }
            }
        }

        private static BodyTypeType ToMessageBodyType(EmailMessageBodyType bodyType)
        {
            switch (bodyType)
            {
                case EmailMessageBodyType.Html:
                    return BodyTypeType.HTML;
                case EmailMessageBodyType.Text:
                    return BodyTypeType.Text;
                default:
                    // Any value other than Html or Text throws, whether it comes from the BodyType
                    // setter or from the Body setter.
                    throw new ArgumentOutOfRangeException("bodyType");
            }
        }

        /// <summary>
        /// Disposes the message. Removes drafted message if it was saved before.
        /// </summary>
        public void Dispose()
        {
            // Nothing was saved, or the draft was already sent, so there is nothing to delete.
            if (_draftMessageId == null)
            {
                return;
            }

            try
            {
                _exchangeWebServices.DeleteMessage(_draftMessageId);
                _draftMessageId = null;
            }
            // this call will normally fail only in unit tests environment. It could occur during production
            // only if you've been deleting _draftMessageId yourself, for example to switch to draftless mode
            catch (InvalidOperationException ioException)
            {
                Trace.WriteLine("Attempt to delete drafted message failed. Error details are: " + ioException);
            }
        }
    }
}
