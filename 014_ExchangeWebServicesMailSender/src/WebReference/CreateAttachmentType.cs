using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The request of CreateAttachment: attachments to add to an item.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class CreateAttachmentType
    {
        public ItemIdType ParentItemId { get; set; }

        [XmlArrayItem("FileAttachment", typeof(FileAttachmentType), Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
        public AttachmentType[] Attachments { get; set; }
    }
}
