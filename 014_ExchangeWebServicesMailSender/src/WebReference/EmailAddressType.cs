using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// A mailbox: its display name and address.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class EmailAddressType
    {
        public string Name { get; set; }

        public string EmailAddress { get; set; }
    }
}
