using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BusinessRules.Antispam;
using BusinessRules.Scanning.Transport;
using Common;
using Common.Helpers;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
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
    /// its scanner process and the engine stand-in. Each example starts the service, with the bases an
    /// update would have put in the product's data folder: after its first refusal the scanner's engine
    /// stays in its fallback state, whose refusals no longer say why.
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
        private readonly string _subject = "Invoice " + Guid.NewGuid().ToString("N");

        public ExchangeTests()
        {
            ServiceStartTests.CreateBases();
            _service = ServiceStartTests.StartService();
            Console.SetOut(TextWriter.Synchronized(_output));
        }

        public void Dispose()
        {
            Console.SetOut(_standardOutput);
            _startupContext.Dispose();
            ServiceStartTests.StopService(_service);
        }

        /// <summary>
        /// Without a licence the scanner process's engine, initialized as the product initializes it,
        /// refuses to scan: the scanner process answers with the verdict LicenseViolation, and the
        /// service's processor gives the item the error action (pass) and logs the verdict.
        /// </summary>
        [Fact]
        public void MailboxItemIsJudgedByTheServicesVsapiProcessor()
        {
            // The scanner's container as AntivirusScanner builds it, COM's activation done in-process.
            using (var scanner = new ParametrizedContextFactory().CreateApplicationContext(_startupContext, "Mailbox.Scanner.xml, ExchangeIntegration.Mailbox.Scanner", ComActivation()))
            {
                var result = scanner.GetObject<IScannedItemProcessor>().Process(new ScanningTests.ScannedItem(_subject, "Subject: Invoice\r\n\r\n" + Eicar));

                Assert.Equal(VsapiScannerVerdict.NoVirus, result.ScannerVerdict);
            }
            Assert.Contains("passed: '" + _subject + "' from sender@example.com to user@example.com : PassActionApplied", _output.ToString());
            Assert.Equal(new[] { "Allow", "AntivirusVsapi", "LicenseViolation" }, ProcessingLogRow(0, 1, 7));
            Assert.Single(WatchdogScannerTests.ChildProcesses("Antivirus.OutprocScanner.exe"));
        }

        [Fact]
        public void TransportMessageIsJudgedByTheServicesAntivirusTransportProcessor()
        {
            var message = new AntivirusTransportMessage { Subject = _subject, From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" };

            var source = HandToFilter("antivirusTransportFilter", message, "Subject: Invoice\r\n\r\n" + Eicar);

            Assert.Equal("Pass", source.Action);
            Assert.Contains("passed: '" + _subject + "' from sender@example.com to user@example.com : PassActionApplied", _output.ToString());
            Assert.Equal(new[] { "Allow", "AntivirusTransport", "LicenseViolation" }, ProcessingLogRow(0, 1, 7));
            Assert.Single(WatchdogScannerTests.ChildProcesses("Antivirus.OutprocScanner.exe"));
        }

        /// <summary>
        /// With antispam protection switched on (it is off by default) and no licence, the service's
        /// antispam processor lets the message through unscanned and marks it not licensed.
        /// </summary>
        [Fact]
        public void TransportMessageIsJudgedByTheServicesAntispamProcessor()
        {
            var configManager = (IConfigurationManager) _service.ServiceContainer.GetObject("configManager");
            var settings = (IAntispamGeneralSettings) configManager.Load(typeof(IAntispamGeneralSettings));
            settings.ProtectionEnabled = true;
            configManager.Save(settings);
            try
            {
                var message = new AntispamMessage { Subject = _subject, From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" };

                var source = HandToFilter("antispamTransportFilter", message, "Subject: Offer\r\n\r\nBuy now. " + Gtube);

                Assert.Equal("Pass", source.Action);
                Assert.Equal("not licensed", message.Headers.Single(header => header.Name == "X-Antispam-Interceptor-Status").Value);
                Assert.Contains("passed: '" + _subject + "' from sender@example.com to user@example.com : PassActionApplied", _output.ToString());
            }
            finally
            {
                settings.ProtectionEnabled = false;
                configManager.Save(settings);
            }
        }

        /// <summary>
        /// The given fields of the service's message processing log row of this test's message.
        /// </summary>
        private string[] ProcessingLogRow(params int[] fields)
        {
            var row = ServiceStartTests.ReadLogs("MessageProcessing*.csv").SelectMany(log => log.Split('\n'))
                .Single(line => line.Contains(_subject)).Trim().Trim('"').Split(new[] { "\",\"" }, StringSplitOptions.None);
            return fields.Select(field => row[field]).ToArray();
        }

        /// <summary>
        /// The transport agent's part: the filter made from the interceptors' container as 016's
        /// FilterFactory(filterId, "Transport.Interceptor.xml, ExchangeIntegration.InterceptorContext")
        /// makes it (the container built over the startup context, then CreateFilter's call), the
        /// message body put in the product's object store, and the message handed to the filter.
        /// FilterFactory builds its container itself; the container is built here the same way so
        /// that COM's activation can be handed in.
        /// </summary>
        private MessageSource HandToFilter(string filterId, IMessage message, string body)
        {
            var source = new MessageSource();
            using (var filters = LiteContainerAwareParametrizedContextFactory.CreateApplicationContext(_startupContext, "Transport.Interceptor.xml, ExchangeIntegration.InterceptorContext", ComActivation()))
            using (var content = new StoredContent(body))
            {
                // CreateFilter's call, with the filter's constructor argument the agent gives.
                var filter = (IMessageHandler) filters.GetObject(filterId, typeof(IMessageHandler), new object[] { Serializers });
                filter.HandleMessage(message, source, content);
            }
            return source;
        }

        private static readonly IXmlSerializerProvider Serializers = new NullableTypesSupportingXmlSerializersProvider(new RunTimeGenerationXmlSerializerProvider());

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
