/*
 * XML request body of the DeleteItem call, holding the IDs of the items to delete.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The request of DeleteItem: items to delete.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class DeleteItemType
    {
        /// <summary>
        /// Each ID is written as an ItemId element in the types namespace, not the messages
        /// namespace of its ItemIds wrapper.
        /// </summary>
        [XmlArrayItem("ItemId", Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
        public ItemIdType[] ItemIds { get; set; }
    }
}
