using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using BusinessRules.Antispam;
using Common;
using Common.Helpers;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.ObjectStore;
using InterceptorContext;
using Mailbox.Scanner;
using Spring.Context;
using StringResources;
using Transport.Antivirus.Interfaces;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// Exchange's part: the store's scanner and the transport's filters handed a message, as Exchange
    /// hands it; each reaches the service's own processor through the service's provider. COM's part is
    /// done in-process: activating the service's CoProvider gives the one of the service container
    /// built as the service builds it (ServiceProviderFactory with Watchdog3.xml), which scans through
    /// its scanner process and the engine stand-in.
    /// </summary>
    [Collection("Service container")]
    public class ExchangeTests : IDisposable
    {
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
        private const string Gtube = "XJS*C4JDBQADN1.NSBN3*2IDNEN*GTUBE-STANDARD-ANTI-UBE-TEST-EMAIL*C.34X";

        private readonly ServiceProviderFactory _service;
        private readonly IApplicationContext _startupContext = ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();
        private readonly StringWriter _output = new StringWriter();
        private readonly TextWriter _standardOutput = Console.Out;

        public ExchangeTests()
        {
            // The bases an update would have put in the product's data folder.
            foreach (var bases in new[] { Path.Combine("bases", "av", "Bases", "av.base"), Path.Combine("bases", "as", "bases", "db.fs") })
            {
                var file = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", bases);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "bases");
            }
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
            _service = ServiceProviderFactory.CreateProviderFactoryInstance("Watchdog3.xml, welbebex", Service.ClrBugWalkaround.DoWalkaround,
                ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance("Kernel"), ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext());
            _service.Startup(new ServiceBase());
            Console.SetOut(TextWriter.Synchronized(_output));
        }

        public void Dispose()
        {
            Console.SetOut(_standardOutput);
            _service.Cleanup();
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
            _startupContext.Dispose();
        }

        [Fact]
        public void MailboxItemIsJudgedByTheServicesVsapiProcessor()
        {
            // The scanner's container as AntivirusScanner builds it, COM's activation done in-process.
            using (var scanner = new ParametrizedContextFactory().CreateApplicationContext(_startupContext, "Mailbox.Scanner.xml, ExchangeIntegration.Mailbox.Scanner", ComActivation()))
            {
                ScanningResult result;
                try { result = scanner.GetObject<IScannedItemProcessor>().Process(new ScanningTests.ScannedItem("Invoice", "Subject: Invoice\r\n\r\n" + Eicar)); }
                catch (Exception e) { File.WriteAllText("/tmp/w14-ex.txt", e.ToString()); throw; }

                _standardOutput.WriteLine("MAILBOX " + result.ScannerVerdict + " [" + result.VirusInfo + "] " + _output);
            }
        }

        [Fact]
        public void TransportMessageIsJudgedByTheServicesAntivirusTransportProcessor()
        {
            var message = new AntivirusTransportMessage { Subject = "Invoice", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" };
            var source = HandToFilter("antivirusTransportFilter", message, "Subject: Invoice\r\n\r\n" + Eicar);

            _standardOutput.WriteLine("AVTRANSPORT " + source.Action + " " + message.Subject + " " + _output);
        }

        [Fact]
        public void TransportMessageIsJudgedByTheServicesAntispamProcessor()
        {
            var message = new AntispamMessage { Subject = "Offer", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" };
            var source = HandToFilter("antispamTransportFilter", message, "Subject: Offer\r\n\r\nBuy now. " + Gtube);

            _standardOutput.WriteLine("ASTRANSPORT " + source.Action + " " + string.Join(";", message.Headers.Select(h => h.Name + "=" + h.Value)) + " " + _output);
        }

        /// <summary>
        /// The transport agent's part: the filter made as FilterFactory makes it from the interceptors'
        /// container (COM's activation done in-process), the message body put in the product's object
        /// store, and the message handed to the filter.
        /// </summary>
        private MessageSource HandToFilter(string filterId, IMessage message, string body)
        {
            var source = new MessageSource();
            using (var filters = LiteContainerAwareParametrizedContextFactory.CreateApplicationContext(_startupContext, "Transport.Interceptor.xml, ExchangeIntegration.InterceptorContext", ComActivation()))
            using (var content = new StoredContent(body))
            {
                var filter = (IMessageHandler) filters.GetObject(filterId, typeof(IMessageHandler), new object[0]);
                filter.HandleMessage(message, source, content);
            }
            return source;
        }

        private static Dictionary<string, object> ComActivation()
        {
            return new Dictionary<string, object> { { "comProviderFactory", new ConsoleSnapinTests.InProcessCoProviderActivation() } };
        }

        private sealed class MessageSource : IMessageSource
        {
            public string Action { get; private set; } = "Pass";

            public void Block()
            {
                Action = "Block";
            }

            public void Delete()
            {
                Action = "Delete";
            }
        }

        /// <summary>
        /// The message body in the object store the service reads (the product's data folder).
        /// </summary>
        private sealed class StoredContent : IStoredMessageContent
        {
            public StoredContent(string body)
            {
                var resources = new StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
                var store = new ObjectStoreFactory().CreateObjectStore(new ObjectStoreSettings
                {
                    NamespaceId = new Guid(resources.GetString_ObjectStore_NamespaceId()),
                    StoreFolder = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", "store")
                });
                using (var storeObject = store.CreateObject())
                {
                    var bytes = Encoding.ASCII.GetBytes(body);
                    storeObject.Write(bytes, (uint) bytes.Length, IntPtr.Zero);
                    storeObject.MakePersistent();
                    Id = storeObject.Id;
                }
            }

            public Guid Id { get; private set; }

            public void Update()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
