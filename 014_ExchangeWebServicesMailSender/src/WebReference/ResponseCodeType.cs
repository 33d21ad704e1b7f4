/*
 * Codes are matched by name against the server's text; XmlSerializer fails to read a response
 * whose code is none of these six names.
 */
using System;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The code of a response message.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public enum ResponseCodeType
    {
        NoError,
        ErrorInvalidRecipients,
        ErrorIrresolvableConflict,
        ErrorItemNotFound,
        ErrorNameResolutionMultipleResults,
        ErrorNameResolutionNoResults
    }
}
