/*
 * Base of attachments in requests and responses. XmlInclude lets the serializer write and read
 * FileAttachmentType wherever AttachmentType is declared.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// An attachment of an item.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    [XmlInclude(typeof(FileAttachmentType))]
    public abstract class AttachmentType
    {
        /// <summary>
        /// Also names the item the attachment belongs to.
        /// </summary>
        public AttachmentIdType AttachmentId { get; set; }

        public string Name { get; set; }
    }
}
