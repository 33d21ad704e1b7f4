using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The entries a name resolves to.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class ArrayOfResolutionType
    {
        [XmlElement("Resolution")]
        public ResolutionType[] Resolution { get; set; }
    }
}
