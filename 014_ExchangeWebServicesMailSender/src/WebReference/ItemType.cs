/*
 * Common fields of a mailbox item; the XmlInclude lets a MessageType appear wherever an ItemType
 * is declared, tagged with its derived type.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// An item of a mailbox.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    [XmlInclude(typeof(MessageType))]
    public class ItemType
    {
        public MimeContentType MimeContent { get; set; }

        public ItemIdType ItemId { get; set; }

        public string ItemClass { get; set; }

        public string Subject { get; set; }

        /// <summary>
        /// A non-nullable enum with no Specified flag, so Sensitivity is always written, as Normal
        /// when unset.
        /// </summary>
        public SensitivityChoicesType Sensitivity { get; set; }

        public BodyType Body { get; set; }
    }
}
