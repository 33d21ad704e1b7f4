/*
 * An item body, with the text as element content and its format as an attribute.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The body of an item.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class BodyType
    {
        /// <summary>
        /// The 1 suffix is needed because a member cannot share its class's name.
        /// </summary>
        [XmlAttribute("BodyType")]
        public BodyTypeType BodyType1 { get; set; }

        /// <summary>
        /// Written as the element's text, not as a child element.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
