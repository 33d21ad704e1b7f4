using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The response of a call: one response message per item of the request.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    [XmlInclude(typeof(CreateItemResponseType))]
    [XmlInclude(typeof(CreateAttachmentResponseType))]
    [XmlInclude(typeof(SendItemResponseType))]
    [XmlInclude(typeof(DeleteItemResponseType))]
    [XmlInclude(typeof(ResolveNamesResponseType))]
    public class BaseResponseMessageType
    {
        public ArrayOfResponseMessagesType ResponseMessages { get; set; }
    }
}
