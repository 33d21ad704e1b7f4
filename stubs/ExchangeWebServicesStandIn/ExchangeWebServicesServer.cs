// Stand-in for Exchange Web Services (the mail server's SOAP endpoint the mail sender calls): an HttpListener on
// 127.0.0.1 that answers CreateItem, CreateAttachment, SendItem, DeleteItem and ResolveNames from the XML it gets,
// keeps drafts in memory and writes each sent message to a folder, one .eml file per message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace ExchangeWebServicesStandIn
{
    public sealed class ExchangeWebServicesServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace M = "http://schemas.microsoft.com/exchange/services/2006/messages";
        private static readonly XNamespace T = "http://schemas.microsoft.com/exchange/services/2006/types";
        private static readonly Regex SmtpAddress = new Regex(@"^(smtp:)?(?<address>[^@\s]+@[^@\s]+)$", RegexOptions.IgnoreCase);
        private static readonly Regex RecipientHeader = new Regex(@"^(To|Cc|Bcc):\s*\S", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;
        private readonly Dictionary<string, Draft> _drafts = new Dictionary<string, Draft>();

        /// <summary>
        /// A saved message with the attachments added to it; its change key grows with every change.
        /// </summary>
        private sealed class Draft
        {
            public string Id;
            public XElement Message;
            public readonly List<XElement> Attachments = new List<XElement>();
            public int ChangeKey = 1;
        }

        /// <summary>
        /// An error the service reports in a response message (ResponseClass="Error").
        /// </summary>
        private sealed class ResponseError : Exception
        {
            public ResponseError(string code, string text) : base(text)
            {
                Code = code;
            }

            public string Code { get; private set; }
        }

        public ExchangeWebServicesServer(int port, string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
            Url = string.Format("http://127.0.0.1:{0}/EWS/Exchange.asmx", port);
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/EWS/", port));
            // The listener keeps HttpListener's default anonymous scheme, so requests need no
            // credentials, unlike Exchange Web Services, which requires authentication.
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // the listener was closed
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement body;
            try
            {
                // Only the SOAP body is read, so the SOAP header is ignored, including the
                // requested server version and any impersonation.
                var request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                lock (_drafts)
                {
                    body = Handle(request);
                }
                context.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                // A request that cannot be read or is not served is a SOAP fault, as the service answers it.
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XAttribute(XNamespace.Xmlns + "m", M), new XAttribute(XNamespace.Xmlns + "t", T), new XElement(Soap + "Body", body));
            using (var writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                envelope.Save(writer);
            }
            context.Response.Close();
        }

        private XElement Handle(XElement request)
        {
            switch (request.Name.LocalName)
            {
                case "CreateItem":
                    var disposition = (string)request.Attribute("MessageDisposition");
                    return Respond(request, request.Element(M + "Items").Elements(), message => CreateItem(message, disposition));
                case "CreateAttachment":
                    Draft parent = null;
                    return Respond(request, request.Element(M + "Attachments").Elements(), attachment =>
                    {
                        if (parent == null)
                        {
                            // One request is one change of the parent item, whatever the number of attachments.
                            parent = FindDraft(request.Element(M + "ParentItemId"));
                            parent.ChangeKey++;
                        }
                        return AddAttachment(parent, attachment);
                    });
                case "SendItem":
                    return Respond(request, request.Element(M + "ItemIds").Elements(), SendDraft);
                case "DeleteItem":
                    return Respond(request, request.Element(M + "ItemIds").Elements(), DeleteDraft);
                case "ResolveNames":
                    return Respond(request, request.Elements(M + "UnresolvedEntry"), ResolveName);
                default:
                    throw new NotSupportedException("The operation " + request.Name.LocalName + " is not served.");
            }
        }

        /// <summary>
        /// One response message per item of the request, each a success with its content or an error.
        /// </summary>
        private static XElement Respond(XElement request, IEnumerable<XElement> items, Func<XElement, object> handle)
        {
            var name = request.Name.LocalName;
            var messages = items.ToList().Select(item =>
            {
                try
                {
                    var content = handle(item);
                    return new XElement(M + name + "ResponseMessage", new XAttribute("ResponseClass", "Success"),
                        new XElement(M + "ResponseCode", "NoError"), content);
                }
                catch (ResponseError e)
                {
                    return new XElement(M + name + "ResponseMessage", new XAttribute("ResponseClass", "Error"),
                        new XElement(M + "MessageText", e.Message), new XElement(M + "ResponseCode", e.Code),
                        new XElement(M + "DescriptiveLinkKey", 0));
                }
            });
            return new XElement(M + name + "Response", new XElement(M + "ResponseMessages", messages));
        }

        private object CreateItem(XElement message, string disposition)
        {
            // Any disposition other than SendOnly, including SendAndSaveCopy, only saves a draft
            // here and sends nothing, whereas the service sends the message for SendAndSaveCopy;
            // SavedItemFolderId is never read.
            if (disposition == "SendOnly")
            {
                Write(message, Enumerable.Empty<XElement>());
                return new XElement(M + "Items");
            }
            var draft = new Draft { Id = Guid.NewGuid().ToString("N"), Message = message };
            _drafts.Add(draft.Id, draft);
            return new XElement(M + "Items", new XElement(message.Name,
                new XElement(T + "ItemId", new XAttribute("Id", draft.Id), new XAttribute("ChangeKey", draft.ChangeKey))));
        }

        private object AddAttachment(Draft parent, XElement attachment)
        {
            parent.Attachments.Add(attachment);
            return new XElement(M + "Attachments", new XElement(attachment.Name, new XElement(T + "AttachmentId",
                new XAttribute("Id", parent.Id + ":" + parent.Attachments.Count), new XAttribute("RootItemId", parent.Id),
                new XAttribute("RootItemChangeKey", parent.ChangeKey))));
        }

        private object SendDraft(XElement itemId)
        {
            var draft = FindDraft(itemId);
            // The SaveItemToFolder and SavedItemFolderId settings of the request are ignored: the
            // draft is written and then dropped, and no copy goes to Sent Items as it would with
            // the service.
            Write(draft.Message, draft.Attachments);
            _drafts.Remove((string)itemId.Attribute("Id"));
            return null;
        }

        private object DeleteDraft(XElement itemId)
        {
            FindDraft(itemId);
            // DeleteType is ignored and the draft is always removed outright, whereas the service
            // moves it to Deleted Items for MoveToDeletedItems.
            _drafts.Remove((string)itemId.Attribute("Id"));
            return null;
        }

        /// <summary>
        /// An SMTP address resolves to itself; there is no address book behind this stand-in.
        /// </summary>
        private static object ResolveName(XElement entry)
        {
            var match = SmtpAddress.Match(entry.Value.Trim());
            if (!match.Success)
            {
                throw new ResponseError("ErrorNameResolutionNoResults", "No results were found.");
            }
            var address = match.Groups["address"].Value;
            return new XElement(M + "ResolutionSet", new XAttribute("TotalItemsInView", 1), new XAttribute("IncludesLastItemInRange", true),
                new XElement(T + "Resolution", new XElement(T + "Mailbox", new XElement(T + "Name", address),
                    new XElement(T + "EmailAddress", address), new XElement(T + "RoutingType", "SMTP"), new XElement(T + "MailboxType", "Mailbox"))));
        }

        private Draft FindDraft(XElement itemId)
        {
            Draft draft;
            if (itemId == null || !_drafts.TryGetValue((string)itemId.Attribute("Id") ?? string.Empty, out draft))
            {
                throw new ResponseError("ErrorItemNotFound", "The specified object was not found in the store.");
            }
            var changeKey = (string)itemId.Attribute("ChangeKey");
            if (changeKey != null && changeKey != draft.ChangeKey.ToString())
            {
                throw new ResponseError("ErrorIrresolvableConflict", "The send or update operation could not be performed because the change key passed in the request does not match the current change key for the item.");
            }
            return draft;
        }

        /// <summary>
        /// Writes the message as one .eml file: the item's own headers, then its MIME content as given, or else a
        /// multipart MIME built from its body and attachments.
        /// </summary>
        private void Write(XElement message, IEnumerable<XElement> attachments)
        {
            var mime = message.Element(T + "MimeContent");
            var mimeText = mime == null ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(mime.Value));
            var text = new StringBuilder();
            AppendHeader(text, "From", message.Elements(T + "From").Elements(T + "Mailbox"));
            AppendHeader(text, "To", message.Elements(T + "ToRecipients").Elements(T + "Mailbox"));
            // BccRecipients is never read. An item addressed only through Bcc therefore fails the
            // recipient check below, although the service sends it.
            AppendHeader(text, "Cc", message.Elements(T + "CcRecipients").Elements(T + "Mailbox"));
            if (!RecipientHeader.IsMatch(text.ToString()) && !RecipientHeader.IsMatch(mimeText.Split(new[] { "\r\n\r\n", "\n\n" }, 2, StringSplitOptions.None)[0]))
            {
                throw new ResponseError("ErrorInvalidRecipients", "At least one recipient is required, but none were found.");
            }
            var subject = message.Element(T + "Subject");
            if (subject != null)
            {
                text.Append("Subject: ").Append(subject.Value).Append("\r\n");
            }
            if (mime != null)
            {
                text.Append(mimeText);
            }
            else
            {
                const string Boundary = "----=_StandInPart";
                var body = message.Element(T + "Body");
                var bodyType = body != null && (string)body.Attribute("BodyType") == "HTML" ? "text/html" : "text/plain";
                text.Append("MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"" + Boundary + "\"\r\n\r\n");
                text.Append("--" + Boundary + "\r\nContent-Type: " + bodyType + "; charset=utf-8\r\n\r\n")
                    .Append(body == null ? string.Empty : body.Value).Append("\r\n");
                foreach (var attachment in attachments)
                {
                    // Each attachment is written as a base64 file part taken from its Content. An
                    // ItemAttachment has no Content, so it becomes an empty file here rather than
                    // the embedded item the service sends.
                    text.Append("--" + Boundary + "\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: base64\r\n")
                        .Append("Content-Disposition: attachment; filename=\"" + (string)attachment.Element(T + "Name") + "\"\r\n\r\n")
                        .Append(Convert.ToBase64String(Convert.FromBase64String((string)attachment.Element(T + "Content") ?? string.Empty),
                            Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                }
                text.Append("--" + Boundary + "--\r\n");
            }
            File.WriteAllText(Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".eml"), text.ToString());
        }

        private static void AppendHeader(StringBuilder text, string name, IEnumerable<XElement> mailboxes)
        {
            var addresses = mailboxes.Select(mailbox => (string)mailbox.Element(T + "EmailAddress")).Where(address => !string.IsNullOrEmpty(address)).ToList();
            if (addresses.Count > 0)
            {
                text.Append(name).Append(": ").Append(string.Join(", ", addresses)).Append("\r\n");
            }
        }
    }
}
