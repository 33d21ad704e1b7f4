/*
 * Tells which element each entry of a response array was read from; member names must equal the
 * element names, and IncludeInSchema false keeps the enum out of the schema.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The element names of <see cref="ArrayOfResponseMessagesType.Items"/>.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        CreateItemResponseMessage,
        CreateAttachmentResponseMessage,
        SendItemResponseMessage,
        DeleteItemResponseMessage,
        ResolveNamesResponseMessage
    }
}
