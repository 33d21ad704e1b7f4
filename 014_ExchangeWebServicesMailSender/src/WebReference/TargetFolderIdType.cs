using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The folder an item is saved to.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public class TargetFolderIdType
    {
        [XmlElement("DistinguishedFolderId")]
        public DistinguishedFolderIdType Item { get; set; }
    }
}
