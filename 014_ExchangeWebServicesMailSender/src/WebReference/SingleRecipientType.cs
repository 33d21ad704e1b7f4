using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// A single recipient, such as the sender.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class SingleRecipientType
    {
        [XmlElement("Mailbox")]
        public EmailAddressType Item { get; set; }
    }
}
