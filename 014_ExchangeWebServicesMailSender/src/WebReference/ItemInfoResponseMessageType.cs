using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The response message of CreateItem: the created items.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class ItemInfoResponseMessageType : ResponseMessageType
    {
        public NonEmptyArrayOfAllItemsType Items { get; set; }
    }
}
