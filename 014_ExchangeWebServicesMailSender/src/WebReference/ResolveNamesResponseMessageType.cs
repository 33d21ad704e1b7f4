using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The response message of ResolveNames: the entries found.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class ResolveNamesResponseMessageType : ResponseMessageType
    {
        public ArrayOfResolutionType ResolutionSet { get; set; }
    }
}
