/*
 * Request body listing items already saved on the server that are to be sent.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The request of SendItem: saved items to send.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class SendItemType
    {
        /// <summary>
        /// Each id is written as an ItemId element in the types namespace, although the request
        /// itself sits in the messages namespace.
        /// </summary>
        [XmlArrayItem("ItemId", Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
        public ItemIdType[] ItemIds { get; set; }

        /// <summary>
        /// Always written as an attribute, false unless set.
        /// </summary>
        [XmlAttribute]
        public bool SaveItemToFolder { get; set; }
    }
}
