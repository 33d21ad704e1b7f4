/*
 * The CreateItem request: the items to create, the folder to save them in, and a disposition for
 * them.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The request of CreateItem: items to save or send.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class CreateItemType
    {
        public TargetFolderIdType SavedItemFolderId { get; set; }

        public NonEmptyArrayOfAllItemsType Items { get; set; }

        [XmlAttribute]
        public MessageDispositionType MessageDisposition { get; set; }

        /// <summary>
        /// The serializer writes MessageDisposition only while this is true. Left false, the
        /// attribute is omitted.
        /// </summary>
        [XmlIgnore]
        public bool MessageDispositionSpecified { get; set; }
    }
}
