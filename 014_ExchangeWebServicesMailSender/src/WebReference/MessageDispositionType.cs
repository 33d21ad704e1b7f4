using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// Whether a created message is saved, sent, or both.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MessageDispositionType
    {
        SaveOnly,
        SendOnly,
        SendAndSaveCopy
    }
}
