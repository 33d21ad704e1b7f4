/*
 * Result fields shared by every response message; the XmlInclude entries let the serializer read
 * the three derived kinds that carry items, attachments or resolved names.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The outcome of one item of a request.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    [XmlInclude(typeof(ItemInfoResponseMessageType))]
    [XmlInclude(typeof(AttachmentInfoResponseMessageType))]
    [XmlInclude(typeof(ResolveNamesResponseMessageType))]
    public class ResponseMessageType
    {
        public string MessageText { get; set; }

        public ResponseCodeType ResponseCode { get; set; }

        /// <summary>
        /// Read from an XML attribute of the message element, unlike the two fields above.
        /// </summary>
        [XmlAttribute]
        public ResponseClassType ResponseClass { get; set; }
    }
}
