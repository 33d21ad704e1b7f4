using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// Items returned by the service.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class ArrayOfRealItemsType
    {
        [XmlElement("Item", typeof(ItemType))]
        [XmlElement("Message", typeof(MessageType))]
        public ItemType[] Items { get; set; }
    }
}
