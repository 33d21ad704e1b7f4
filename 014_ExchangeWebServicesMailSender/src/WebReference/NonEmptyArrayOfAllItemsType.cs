using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// Items given to the service or returned by it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class NonEmptyArrayOfAllItemsType
    {
        [XmlElement("Item", typeof(ItemType))]
        [XmlElement("Message", typeof(MessageType))]
        public ItemType[] Items { get; set; }
    }
}
