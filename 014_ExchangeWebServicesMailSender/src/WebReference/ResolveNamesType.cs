using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The request of ResolveNames: a name to look up in the address book.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class ResolveNamesType
    {
        public string UnresolvedEntry { get; set; }

        [XmlAttribute]
        public bool ReturnFullContactData { get; set; }
    }
}
