/*
 * Wraps five Exchange Web Services operations as typed SOAP calls over SoapHttpClientProtocol,
 * whose base holds the endpoint, credentials and other connection settings shared by every call.
 * Each method hands its request object to Invoke, which serializes it as the whole literal SOAP
 * body, posts it with the action URI from the method's attribute, and deserializes the matching
 * response element. CreateItem's response messages return items with ItemIdType ids, and SendItem
 * and DeleteItem take ItemIdType values, so creating and then sending a message goes through those
 * ids. Per-item outcomes arrive inside the response messages rather than as exceptions.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ExchangeWebServicesMailSender.WebReference
{
    /// <summary>
    /// The SOAP client of Exchange Web Services: the operations the mail sender calls.
    /// </summary>
    [WebServiceBinding(Name = "ExchangeServiceBinding", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
    public class ExchangeServiceBinding : SoapHttpClientProtocol
    {
        /// <summary>
        /// Bare parameter style makes the request object itself the CreateItem body element with no
        /// wrapper, and Literal use means the XmlSerializer attributes on the types define the XML
        /// exactly.
        /// </summary>
        [SoapDocumentMethod("http://schemas.microsoft.com/exchange/services/2006/messages/CreateItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateItemResponse", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CreateItemResponseType CreateItem([XmlElement("CreateItem", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")] CreateItemType request)
        {
            // Invoke puts the return value first in its result array, so index 0 is the
            // deserialized response; a SOAP fault from the server surfaces as a SoapException
            // instead.
            return (CreateItemResponseType)Invoke("CreateItem", new object[] { request })[0];
        }

        [SoapDocumentMethod("http://schemas.microsoft.com/exchange/services/2006/messages/CreateAttachment", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateAttachmentResponse", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CreateAttachmentResponseType CreateAttachment([XmlElement("CreateAttachment", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")] CreateAttachmentType request)
        {
            return (CreateAttachmentResponseType)Invoke("CreateAttachment", new object[] { request })[0];
        }

        /// <summary>
        /// SendItem works only on items that already exist on the server, identified by ids such as
        /// those a CreateItem response holds.
        /// </summary>
        [SoapDocumentMethod("http://schemas.microsoft.com/exchange/services/2006/messages/SendItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SendItemResponse", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
        public SendItemResponseType SendItem([XmlElement("SendItem", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")] SendItemType request)
        {
            return (SendItemResponseType)Invoke("SendItem", new object[] { request })[0];
        }

        [SoapDocumentMethod("http://schemas.microsoft.com/exchange/services/2006/messages/DeleteItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DeleteItemResponse", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
        public DeleteItemResponseType DeleteItem([XmlElement("DeleteItem", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")] DeleteItemType request)
        {
            return (DeleteItemResponseType)Invoke("DeleteItem", new object[] { request })[0];
        }

        [SoapDocumentMethod("http://schemas.microsoft.com/exchange/services/2006/messages/ResolveNames", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("ResolveNamesResponse", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")]
        public ResolveNamesResponseType ResolveNames([XmlElement("ResolveNames", Namespace = "http://schemas.microsoft.com/exchange/services/2006/messages")] ResolveNamesType request)
        {
            return (ResolveNamesResponseType)Invoke("ResolveNames", new object[] { request })[0];
        }
    }
}
