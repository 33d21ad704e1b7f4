/*
 * Holds the per-item messages of an Exchange Web Services response, with the element name telling
 * which kind each message is.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The response messages of a response.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class ArrayOfResponseMessagesType
    {
        /// <summary>
        /// The type is chosen by element name. SendItem and DeleteItem messages both become plain
        /// ResponseMessageType, so only ItemsElementName tells them apart.
        /// </summary>
        [XmlElement("CreateItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [XmlElement("CreateAttachmentResponseMessage", typeof(AttachmentInfoResponseMessageType))]
        [XmlElement("SendItemResponseMessage", typeof(ResponseMessageType))]
        [XmlElement("DeleteItemResponseMessage", typeof(ResponseMessageType))]
        [XmlElement("ResolveNamesResponseMessage", typeof(ResolveNamesResponseMessageType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public ResponseMessageType[] Items { get; set; }

        /// <summary>
        /// Runs parallel to Items, index by index, and is not serialized itself.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }
}
