using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The ID of an attachment and of the item it belongs to.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class AttachmentIdType
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string RootItemId { get; set; }

        [XmlAttribute]
        public string RootItemChangeKey { get; set; }
    }
}
