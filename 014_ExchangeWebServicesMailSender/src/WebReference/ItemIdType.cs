using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The ID of an item and the key of its version.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class ItemIdType
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string ChangeKey { get; set; }
    }
}
