using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// A file attached to an item.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class FileAttachmentType : AttachmentType
    {
        [XmlElement(DataType = "base64Binary")]
        public byte[] Content { get; set; }
    }
}
