/*
 * Carries the attachments a CreateAttachment call reports back, on top of the common response
 * fields.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The response message of CreateAttachment: the created attachments.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class AttachmentInfoResponseMessageType : ResponseMessageType
    {
        /// <summary>
        /// Entries are read from FileAttachment elements in the types namespace, so each one is a
        /// FileAttachmentType.
        /// </summary>
        [XmlArrayItem("FileAttachment", typeof(FileAttachmentType), Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
        public AttachmentType[] Attachments { get; set; }
    }
}
