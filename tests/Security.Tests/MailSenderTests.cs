/*
 * Sends mail through ExchangeMailSenderFacade to a local Exchange Web Services server that stores
 * each message it receives as a file, then reads those files back. Each test gets its own
 * SentMail, which means its own port and folder. Send builds a job executer and the facade for one
 * call and disposes both before any file is read. Checks cover MIME content, splitting off
 * recipients that need resolution, and how a server error comes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Common.Threading;
using ExchangeWebServicesMailSender;
using ExchangeWebServicesStandIn;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The mail sender (014) through its facade, as the service calls it, against the Exchange Web
    /// Services stand-in on a free 127.0.0.1 port.
    /// </summary>
    public sealed class MailSenderTests : IDisposable
    {
        private readonly SentMail _mail = new SentMail();

        public void Dispose()
        {
            _mail.Dispose();
        }

        [Fact]
        public void MessageWithAttachmentIsSentThroughTheServer()
        {
            // The attachment is given as a function returning these bytes, and the sent text must
            // contain them base64-encoded right after the filename header and a blank line.
            var content = Encoding.ASCII.GetBytes("a,b\r\n1,2");
            var message = new EmailMessage { Subject = "Report", Body = "<p>Daily</p>", BodyType = EmailMessageBodyType.Html };
            message.ToRecipients.Add("admin@example.com");
            message.Attachments.Add(new EmailAttachment("report.csv", () => content));

            Send(new EmptyComponentLogger<LogEventType>(), sender => sender.SendMessage(message));

            var sent = _mail.Single();
            // Header order matters: To must be directly followed by Subject, each line ending in
            // CRLF.
            Assert.Contains("To: admin@example.com\r\nSubject: Report\r\n", sent);
            Assert.Contains("Content-Type: text/html", sent);
            Assert.Contains("filename=\"report.csv\"\r\n\r\n" + Convert.ToBase64String(content), sent);
        }

        [Fact]
        public void RecipientNeedingResolutionGoesInASeparateMessageAsTheAddressBookLeavesIt()
        {
            // One full address and one bare name given as Cc: two messages are expected, with the
            // bare name alone in its own message and placed in To exactly as given.
            var message = new EmailMessage { Subject = "Alert", Body = "text" };
            message.ToRecipients.Add("admin@example.com");
            message.CcRecipients.Add("Administrator");

            Send(new EmptyComponentLogger<LogEventType>(), sender => sender.SendMessage(message));

            var sent = _mail.Messages();
            Assert.Equal(2, sent.Length);
            Assert.Contains(sent, text => text.StartsWith("To: admin@example.com\r\nSubject: Alert"));
            Assert.Contains(sent, text => text.StartsWith("To: Administrator\r\nSubject: Alert"));
        }

        [Fact]
        public void ServiceErrorSurfacesAsInvalidOperation()
        {
            // MIME with no recipient header: the server's refusal must come back as
            // InvalidOperationException carrying both the server's text and its URL, and no
            // message may be stored.
            var error = Assert.Throws<InvalidOperationException>(
                () => Send(new EmptyComponentLogger<LogEventType>(), sender => sender.SendMime(Encoding.ASCII.GetBytes("Subject: nobody\r\n\r\nbody\r\n"))));

            Assert.Contains("At least one recipient is required", error.Message);
            Assert.Contains(_mail.Server.Url, error.Message);
            Assert.Empty(_mail.Messages());
        }

        private void Send(IComponentLogger logger, Action<ExchangeMailSenderFacade> send)
        {
            // The facade is disposed before the executer, since using blocks end in reverse order.
            using (var executer = new ThreadPooledJobExecuter())
            using (var sender = new ExchangeMailSenderFacade(logger, executer, new NetworkCredential("sender", "password"), _mail.Server.Url, "en-US"))
            {
                send(sender);
            }
        }
    }

    /// <summary>
    /// The Exchange Web Services stand-in on a free 127.0.0.1 port, and the messages it was given.
    /// </summary>
    internal sealed class SentMail : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per instance keeps each test's stored messages apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "sent-mail-" + Guid.NewGuid().ToString("N"));

        public SentMail()
        {
            // Binding to port 0 lets the OS choose a free loopback port; the listener is stopped
            // right away so the server can bind that port.
            var freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            var port = ((IPEndPoint)freePort.LocalEndpoint).Port;
            freePort.Stop();
            Server = new ExchangeWebServicesServer(port, _folder);
        }

        public ExchangeWebServicesServer Server { get; private set; }

        public string[] Messages()
        {
            // Each file holds the full text of one received message.
            return Directory.GetFiles(_folder).Select(File.ReadAllText).ToArray();
        }

        /// <summary>
        /// The one message the server was given, waited for up to 30 seconds.
        /// </summary>
        public string Single()
        {
            // Polls until at least one file exists, for up to 30 seconds, then requires exactly
            // one; a second message arriving later is not waited for.
            Assert.True(SpinWait.SpinUntil(() => Directory.GetFiles(_folder).Length > 0, TimeSpan.FromSeconds(30)));
            return Messages().Single();
        }

        public void Dispose()
        {
            // The server is disposed before its folder, which is deleted with its contents.
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
