using System;
using System.Collections.Generic;
using ExchangeWebServicesMailSender.WebReference;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// The calls the mail sender makes to Exchange Web Services.
    /// </summary>
    public interface IExchangeWebServices : IDisposable
    {
        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> when the response reports an error.
        /// </summary>
        void CheckResponse(BaseResponseMessageType response);

        /// <summary>
        /// Creates the message in the target folder, or sends it, as the disposition says; returns its ID.
        /// </summary>
        ItemIdType CreateMessage(MessageType message, TargetFolderIdType targetFolder, MessageDispositionType messageDisposition);

        /// <summary>
        /// Adds the attachments to the message; returns the message ID after the change.
        /// </summary>
        ItemIdType AddAttachmentsToMessage(ItemIdType messageId, IEnumerable<AttachmentType> attachments);

        /// <summary>
        /// Sends the saved message.
        /// </summary>
        void SendMessage(ItemIdType messageId, bool saveItemToFolder);

        /// <summary>
        /// Deletes the saved message.
        /// </summary>
        void DeleteMessage(ItemIdType messageId);

        /// <summary>
        /// Resolves the name through the address book.
        /// </summary>
        string ResolveName(string name);

        /// <summary>
        /// The SOAP proxy the calls go through.
        /// </summary>
        ExchangeServiceBinding Binding { get; }
    }
}
