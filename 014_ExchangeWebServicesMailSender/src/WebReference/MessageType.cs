/*
 * Adds recipients, sender and read flag to an item for the messages created and sent.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// An email message.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class MessageType : ItemType
    {
        [XmlArrayItem("Mailbox")]
        public EmailAddressType[] ToRecipients { get; set; }

        [XmlArrayItem("Mailbox")]
        public EmailAddressType[] CcRecipients { get; set; }

        public SingleRecipientType From { get; set; }

        public bool IsRead { get; set; }

        /// <summary>
        /// XmlSerializer writes IsRead only while this is true, so leaving it false sends no IsRead
        /// element at all.
        /// </summary>
        [XmlIgnore]
        public bool IsReadSpecified { get; set; }
    }
}
