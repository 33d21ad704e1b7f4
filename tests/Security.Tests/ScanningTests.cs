using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using BusinessRules.Antivirus;
using BusinessRules.Antivirus.AntivirusScannerService;
using BusinessRules.Antivirus.Notification;
using BusinessRules.Antivirus.OnProcessedActions;
using BusinessRules.Scanning;
using BusinessRules.Scanning.Logging;
using Common;
using Common.PerformanceCounters;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.Notifications;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Interop;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Logging;
using Enterprise.Logging.TraceListeners;
using Enterprise.LiteContainer;
using Enterprise.ObjectStore;
using Enterprise.Scanning.Antivirus;
using InterceptorContext;
using Mailbox.Scanner;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;
using Transport.Antivirus.Interfaces;
using Updater.BusinessRules.SecurityForExchange;
using Xunit;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace Security.Tests
{
    /// <summary>
    /// The scanner process host (067) and the mailbox (VSAPI) entry point (062 over 016): the tests
    /// do Exchange's part, an item with its properties and body handed to the product's scanner.
    /// </summary>
    [Collection("Native antivirus engine")]
    public class ScanningTests : IDisposable
    {
        private const string ProcessInitializedToken = "{F0DD6827-453E-44E5-9A71-8440D65C8463}";
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        private readonly TemporaryDirectory _folder = new TemporaryDirectory();

        public void Dispose()
        {
            _folder.Dispose();
        }

        /// <summary>
        /// With bases the message holding EICAR gets the action configured for infected messages.
        /// The engine initialized as the product initializes it (with licensing) refuses for want of
        /// a licence: a licence violation, which gets the error action and marks the message failed.
        /// (Without bases the engine refuses as well: AntivirusEngineTests takes that path.)
        /// </summary>
        [Theory]
        [InlineData(false, FilterAction.Delete, false, "Infected (EICAR-Test-File)")]
        [InlineData(true, FilterAction.Allow, true, "LicenseViolation")]
        public void TransportMessageHoldingEicarGetsTheActionForItsVerdict(bool asTheProductInitializesIt, FilterAction action, bool failed, string verdict)
        {
            CreateBases();
            var rows = new List<ScanningLoggerMessage>();
            var engineFactory = asTheProductInitializesIt
                ? new AntivirusEngineFactory(new CallbackLoggingNativeAntivirus(new NativeAntivirus(), new EmptyComponentLogger()))
                : (IAntivirusEngineFactory) new UnlicensedAntivirusEngineFactory(new NativeAntivirus());

            var result = ProcessTransportMessage("Subject: Invoice\r\n\r\n" + Eicar, AntivirusAction.Delete, rows, engineFactory);

            Assert.Equal(action, result.ResultCore.Action);
            Assert.Equal(failed, result.Failed);
            Assert.Equal(verdict, Assert.Single(rows).Verdict);
        }

        /// <summary>
        /// The transport feature's notifier joined to the processor as its container joins it: a
        /// message holding EICAR mails the administrator through the mail sender (to the Exchange Web
        /// Services stand-in) and writes the event log; with that notification off, neither happens.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void InfectedTransportMessageNotifiesTheAdministratorAsTheNotificationSettingsSay(bool notifyAdministrator)
        {
            CreateBases();
            var mailFolder = Path.Combine(_folder.Path, "mail");
            var eventLog = new EventLogLines();
            var resourceProvider = new StringResources.StringResourcesProviderFactory().CreateResourceProvider(new System.Globalization.CultureInfo("en-US"));
            var subsets = new SubsetTypeManager();
            var notificationList = subsets.CreateObject<INotificationListSubset>();
            notificationList.InfectedObjectNotificationSubset.SendEmailToAdministrator = notifyAdministrator;
            notificationList.InfectedObjectNotificationSubset.ReportToEventLog = notifyAdministrator;
            var emailSendingSettings = subsets.CreateObject<IEmailSendingSettingsSubset>();
            emailSendingSettings.AdministratorEmailAddress = "admin@example.com";
            Func<string, string, AntivirusNotificationBuilder<AntivirusTransportMessage>> builder = (subject, body) => new AntivirusNotificationBuilder<AntivirusTransportMessage>(resourceProvider, subject, body);

            var freePort = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            freePort.Start();
            var port = ((System.Net.IPEndPoint)freePort.LocalEndpoint).Port;
            freePort.Stop();
            using (var server = new ExchangeWebServicesStandIn.ExchangeWebServicesServer(port, mailFolder))
            using (var executer = new ThreadPooledJobExecuter())
            using (var mailSender = new ExchangeWebServicesMailSender.ExchangeMailSenderFacade(new EmptyComponentLogger<ExchangeWebServicesMailSender.LogEventType>(), executer, new System.Net.NetworkCredential("sender", "password"), server.Url, "en-US"))
            using (var productLog = new ConfigurableIntervalRollingFileTraceListener(new LoggerConfiguration { LogPath = _folder.Path, NamingPattern = "product", MatchPattern = "product*", LogExtension = ".log", Autoflush = true, FileCountLimit = 10, DefaultCategory = "Kernel" },
                new Microsoft.Practices.EnterpriseLibrary.Logging.Formatters.TextFormatter("{message}"), "header", new CurrentTimeProvider(), new PathInfoProvider()))
            {
                ILoggerSettings productLogSettings = new LoggerSettings { RollCondition = RollCondition.Daily, FileSizeLimitInMb = 100, TotalFileSizeLimitInMb = 200 };
                productLogSettings.MaximumLoggingEnabledComponents = new ObservableList<string>();
                productLog.Configuration = productLogSettings;
                var notifier = new AntivirusMessageProcessedNotifier<AntivirusTransportMessage>(mailSender, eventLog,
                    builder("Antivirus_Notification_AdministratorNotificationSubjectTemplate", "Antivirus_Notification_AdministratorNotificationTemplate"),
                    builder("Antivirus_Notification_SenderNotificationSubjectTemplate", "Antivirus_Notification_SenderNotificationTemplate"),
                    builder("Antivirus_Notification_RecepientNotificationSubjectTemplate", "Antivirus_Notification_RecepientNotificationTemplate"),
                    new AntivirusTransportMessageRecipientNotificationAddressListProvider(), new EmptyComponentLogger(), productLog)
                    {
                        EmailSendingSettings = emailSendingSettings,
                        NotificationList = notificationList
                    };

                ProcessTransportMessage("Subject: Invoice\r\n\r\n" + Eicar, AntivirusAction.Delete, new List<ScanningLoggerMessage>(),
                    new UnlicensedAntivirusEngineFactory(new NativeAntivirus()), joinProcessor: processor => processor.MessageProcessed += notifier.HandleProcessedMessage);

                Assert.Equal(notifyAdministrator, SpinWait.SpinUntil(() => Directory.Exists(mailFolder) && Directory.GetFiles(mailFolder).Length > 0, TimeSpan.FromSeconds(notifyAdministrator ? 30 : 3)));
            }
            if (notifyAdministrator)
            {
                Assert.StartsWith("To: admin@example.com\r\nSubject: Antivirus_Notification_AdministratorNotificationSubjectTemplate\r\n", File.ReadAllText(Directory.GetFiles(mailFolder).Single()));
                Assert.Equal(new[] { "Antivirus_Notification_AdministratorNotificationTemplate" }, eventLog.Lines);
            }
            else
            {
                Assert.Empty(eventLog.Lines);
            }
            // The product log is written whatever the settings say.
            Assert.Contains("Antivirus_Notification_AdministratorNotificationTemplate", File.ReadAllText(Path.Combine(_folder.Path, "product.log")));
        }

        /// <summary>
        /// The transport feature's counters, in the category its container creates them in (Mono
        /// keeps a process's custom categories in one small shared page, so the test uses the
        /// product's own): a message holding EICAR is counted as scanned and under its verdict.
        /// </summary>
        [Fact]
        public void ScannedMessageIsCountedUnderItsVerdict()
        {
            CreateBases();
            var category = new StringResources.StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture).GetString_PerformanceCounters_TransportAntivirusCategoryName();
            var counters = new PerformanceCounterRepository<AntivirusScanResult>(AntivirusPerformanceCounterSet.Instance, new PerformanceCounterFactory(category, new TicksCountProvider()));
            Func<string, long> read = counterName => new System.Diagnostics.PerformanceCounter(category, counterName, true).RawValue;
            var names = new[] { "Number of verdicts [Infected]", "Number of verdicts [Clean]", "Total scanned", "Active scanning threads", "Average scanning time base" };
            var before = names.Select(read).ToArray();

            ProcessTransportMessage("Subject: Invoice\r\n\r\n" + Eicar, AntivirusAction.Delete, new List<ScanningLoggerMessage>(),
                new UnlicensedAntivirusEngineFactory(new NativeAntivirus()), counters);

            Assert.Equal(new long[] { 1, 0, 1, 0, 1 }, names.Select((name, index) => read(name) - before[index]));
        }

        /// <summary>
        /// Exchange's part for the transport: the message body in the object store and its
        /// properties handed to the antivirus transport processor, wired as the scanner and
        /// transport feature containers wire it (the scanner service reached through a pool).
        /// </summary>
        private ProcessResult ProcessTransportMessage(string content, AntivirusAction infectedAction, List<ScanningLoggerMessage> rows, IAntivirusEngineFactory engineFactory,
            IPerformanceCounterRepository<AntivirusScanResult> performanceCounters = null, Action<Processor<AntivirusTransportMessage, TransportAntivirusSettings>> joinProcessor = null)
        {
            var store = new ObjectStoreFactory().CreateObjectStore(new ObjectStoreSettings { NamespaceId = Guid.NewGuid(), StoreFolder = _folder.Path });
            using (var facade = CreateAntivirusEngineFacade(engineFactory))
            {
                var settings = InitializeAntivirusSettings(new TransportAntivirusSettings { TransportActionSettings = new SubsetTypeManager().CreateObject<ITransportAntivirusActionSettings>() });
                settings.TransportActionSettings.Infected = infectedAction;
                var processor = new Processor<AntivirusTransportMessage, TransportAntivirusSettings>(
                    settings,
                    new TransportScanningLogger<AntivirusTransportMessage, AntivirusScannerResult>(new EmptyComponentLogger<ScanningLoggerEvents>(), "AntivirusTransport", new CurrentTimeProvider(), new CsvRows(rows), "{0}\t{1}\t{2}\t{3}\t{4}"),
                    new EmptyResourceProvider(),
                    performanceCounters ?? new NoPerformanceCounters(),
                    ScanningMode.Parallel,
                    CreateScannerServicePool(() => store, facade),
                    store);
                (joinProcessor ?? (_ => { }))(processor);

                Guid contentId;
                using (var storeObject = store.CreateObject())
                {
                    var body = Encoding.ASCII.GetBytes(content);
                    uint written;
                    storeObject.Write(body, (uint) body.Length, out written);
                    storeObject.MakePersistent();
                    contentId = storeObject.Id;
                }
                var properties = new MessagePropertySet(new AntivirusTransportMessage { Subject = "Invoice", From = "sender@example.com", AllRecipientEmailAddresses = "user@example.com" }, new RunTimeGenerationXmlSerializerProvider());
                return new TransportProcessor(processor).Process(new MessageContext { ContentId = contentId, Properties = properties });
            }
        }

        private void CreateBases()
        {
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(_folder.Path, "Bases")).FullName, "av.base"), "bases");
        }

        /// <summary>
        /// The engine facade as the scanner process's container builds it, over the bases in the
        /// test folder, its engines made by <paramref name="engineFactory"/>.
        /// </summary>
        private AntivirusEngineFacade CreateAntivirusEngineFacade(IAntivirusEngineFactory engineFactory)
        {
            return new AntivirusEngineFacade(
                new AntivirusEngineObjectProvider(engineFactory, new AntivirusEngineConfiguration { DatabasePath = Path.Combine(_folder.Path, "Bases"), TempPath = Path.Combine(_folder.Path, "tmp"), ThreadCount = 5, QueueLength = 1000, EngineType = AntivirusEngineType.Antivirus, MaxDepth = 5 }),
                new SynchronizingGuard(), new NothingDoingDatabaseChecker(), new EmptyComponentLogger());
        }

        /// <summary>
        /// The scanner service the scanner process publishes, reached through a pool as the service
        /// reaches it (here in the same process).
        /// </summary>
        private static IObjectsPool<IAntivirusScannerService> CreateScannerServicePool(Func<IObjectStore> objectStore, AntivirusEngineFacade facade)
        {
            return new ObjectsPool<IAntivirusScannerService>(1, () => new AntivirusScannerService(objectStore(), facade, new EmptyComponentLogger()));
        }

        /// <summary>
        /// The fixed values AntivirusCommonFeatureContainer.InitializeAntivirusSettings gives.
        /// </summary>
        private static TSettings InitializeAntivirusSettings<TSettings>(TSettings settings) where TSettings : AntivirusSettings
        {
            settings.ErrorFilterAction = FilterAction.Allow;
            settings.TimeoutFilterAction = FilterAction.Allow;
            settings.PerformanceSettings = new AntivirusPerformanceSettings { SkipRepeatedScanning = true, TimeoutInSeconds = 180 };
            return settings;
        }

        /// <summary>
        /// What the container does with the lookup method: the core processor it holds.
        /// </summary>
        private sealed class TransportProcessor : AntivirusTransportMessageProcessor
        {
            private readonly Processor<AntivirusTransportMessage> _processor;

            public TransportProcessor(Processor<AntivirusTransportMessage> processor)
                : base(new RunTimeGenerationXmlSerializerProvider(), new EmptyComponentLogger<MessageProcessorEvents>())
            {
                _processor = processor;
            }

            protected override Processor<AntivirusTransportMessage> GetProcessor()
            {
                return _processor;
            }
        }

        /// <summary>
        /// The message processing log, kept in a list.
        /// </summary>
        private sealed class CsvRows : ICsvDataLogger<ScanningLoggerMessage>
        {
            private readonly List<ScanningLoggerMessage> _rows;

            public CsvRows(List<ScanningLoggerMessage> rows)
            {
                _rows = rows;
            }

            public object Header { get { return string.Empty; } }

            public void Write(ScanningLoggerMessage entry)
            {
                _rows.Add(entry);
            }
        }

        /// <summary>
        /// The host's event log, kept as its lines.
        /// </summary>
        private sealed class EventLogLines : Enterprise.Notifications.Notifiers.ILogWriter
        {
            public readonly List<string> Lines = new List<string>();

            public void Write(string message)
            {
                Lines.Add(message);
            }

            public void WriteLine(string message)
            {
                Lines.Add(message);
            }
        }

        /// <summary>
        /// This host has no performance counters.
        /// </summary>
        private sealed class NoPerformanceCounters : IPerformanceCounterRepository<AntivirusScanResult>, IStopwatchCounter, IIncrementalCounter
        {
            public IStopwatchCounter ActiveScanningThreads { get { return this; } }
            public IStopwatchCounter AverageScanningTime { get { return this; } }
            public IIncrementalCounter TotalScanned { get { return this; } }
            public IIncrementalCounter ScansPerSecond { get { return this; } }
            public IIncrementalCounter TimedOutScans { get { return this; } }
            public IIncrementalCounter this[AntivirusScanResult verdict] { get { return this; } }

            public IDisposable Start()
            {
                return new ActionOnDisposeCaller(Actions.DoNothing);
            }

            public void Increment()
            {
            }
        }

        [Fact]
        public void ScannerProcessAnnouncesReadinessAfterItsEagerObjectsAreCreated()
        {
            var output = new StringWriter();
            var standardOutput = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                string outputWhenServiceHostOpened = null;
                new Thread(() => OutprocService.Run((container, eagerObjectsInitializer) =>
                {
                    container.RegisterSingleton("serviceHost", () => outputWhenServiceHostOpened = output.ToString());
                    eagerObjectsInitializer.Add("serviceHost");
                })) { IsBackground = true }.Start();

                Assert.True(SpinWait.SpinUntil(() => output.ToString().Contains(ProcessInitializedToken), TimeSpan.FromSeconds(30)));
                Assert.Equal(string.Empty, outputWhenServiceHostOpened);
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
        }

        /// <summary>
        /// The store's way: the scanner's own container, whose provider hands it the service's VSAPI
        /// processor as COM's activation would, made as the service's mailbox feature container makes
        /// it and scanning through the scanner service: an item holding EICAR gets the store's verdict
        /// of the action configured for infected items, a clean item passes.
        /// </summary>
        [Theory]
        [InlineData(Eicar, VsapiScannerVerdict.DeleteMessage)]
        [InlineData("Hello", VsapiScannerVerdict.NoVirus)]
        public void MailboxItemGetsTheStoresVerdictForItsScan(string body, VsapiScannerVerdict verdict)
        {
            CreateBases();
            var service = new StuffableProvider();
            using (var container = CreateMailboxContainer("comProviderFactory", new ProviderActivation(service)))
            using (var facade = CreateAntivirusEngineFacade(new UnlicensedAntivirusEngineFactory(new NativeAntivirus())))
            {
                var settings = InitializeAntivirusSettings(new MailboxAntivirusSettings { MailboxActionSettings = new SubsetTypeManager().CreateObject<IMailboxAntivirusActionSettings>() });
                settings.MailboxActionSettings.Infected = AntivirusAction.Delete;
                var store = (IObjectStore) container.GetObject("objectStore");
                service.Services.Add(new VsapiMessageProcessor(new VsapiProcessor<MailboxAntivirusSettings>(
                    settings,
                    new VsapiScanningLogger(new EmptyComponentLogger<ScanningLoggerEvents>(), "AntivirusVsapi", new CurrentTimeProvider(), new CsvRows(new List<ScanningLoggerMessage>()), "{0}\t{1}\t{2}\t{3}\t{4}\t{5}"),
                    new EmptyResourceProvider(),
                    new NoPerformanceCounters(),
                    ScanningMode.sfeEnhancedDetectionMailer,
                    CreateScannerServicePool(() => store, facade),
                    store)));

                var result = container.GetObject<IScannedItemProcessor>().Process(new ScannedItem("Invoice", "Subject: Invoice\r\n\r\n" + body));

                Assert.Equal(verdict, result.ScannerVerdict);
            }
        }

        /// <summary>
        /// The stand-by processor, which the scanner falls back to while the service cannot be
        /// reached, blocks with its action: the store's verdict for a blocked item.
        /// </summary>
        [Fact]
        public void BlockingProcessorGivesTheStoresVerdict()
        {
            using (var container = CreateMailboxContainer("antivirusVsapiProcessor", new EmergencyAntivirusProcessor { FallbackObjectAction = FilterAction.Block }))
            {
                var result = container.GetObject<IScannedItemProcessor>().Process(new ScannedItem("Invoice", "body"));

                Assert.Equal(VsapiScannerVerdict.VirusPresent, result.ScannerVerdict);
            }
        }

        [Fact]
        public void ItemWithAnUnavailablePropertyIsPassedUnscanned()
        {
            using (var container = CreateMailboxContainer("antivirusVsapiProcessor", new EmergencyAntivirusProcessor { FallbackObjectAction = FilterAction.Block }))
            {
                var item = new ScannedItem("Invoice", "body") { UnavailableProperty = PropertyTag.Subject };

                var result = container.GetObject<IScannedItemProcessor>().Process(item);

                Assert.Equal(VsapiScannerVerdict.NoVirus, result.ScannerVerdict);
            }
        }

        /// <summary>
        /// An item the store did not mark as met by its background scan (the property is missing)
        /// gets its verdict like any other.
        /// </summary>
        [Fact]
        public void ItemWithoutTheBackgroundScanMarkGetsItsVerdict()
        {
            using (var container = CreateMailboxContainer("antivirusVsapiProcessor", new EmergencyAntivirusProcessor { FallbackObjectAction = FilterAction.Block }))
            {
                var item = new ScannedItem("Invoice", "body");
                item[PropertyTag.IsRecievedThroughBackgroundScan] = null;

                var result = container.GetObject<IScannedItemProcessor>().Process(item);

                Assert.Equal(VsapiScannerVerdict.VirusPresent, result.ScannerVerdict);
            }
        }

        /// <summary>
        /// The scanner's own container as AntivirusScanner builds it, while the service cannot be
        /// reached (its COM activation fails): the scan fails, the item does not pass as clean.
        /// </summary>
        [Fact]
        public void ItemIsNotPassedAsCleanWhileTheServiceCannotBeReached()
        {
            using (var container = CreateMailboxContainer("comProviderFactory", new ConsoleSnapinTests.UnreachableServer()))
            {
                Assert.ThrowsAny<Exception>(() => container.GetObject<IScannedItemProcessor>().Process(new ScannedItem("Invoice", "body")));
            }
        }

        /// <summary>
        /// The scanner's own container with its object <paramref name="id"/> given as <paramref name="value"/>.
        /// </summary>
        private static Spring.Context.Support.AbstractApplicationContext CreateMailboxContainer(string id, object value)
        {
            return new ParametrizedContextFactory().CreateApplicationContext(
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext(),
                "Mailbox.Scanner.xml, ExchangeIntegration.Mailbox.Scanner",
                new Dictionary<string, object> { { id, value } });
        }

        /// <summary>
        /// COM's part: the service's CoProvider class activated on this server, here the given provider.
        /// </summary>
        private sealed class ProviderActivation : IProviderFactory
        {
            private readonly IProvider _provider;

            public ProviderActivation(IProvider provider)
            {
                _provider = provider;
            }

            public IProvider GetProvider(string serverName)
            {
                return _provider;
            }
        }

        /// <summary>
        /// What the service's container does with the lookup method: the core processor it holds.
        /// </summary>
        private sealed class VsapiMessageProcessor : AntivirusVsapiMessageProcessor
        {
            private readonly Processor<BusinessRules.Antivirus.VsapiMessage> _processor;

            public VsapiMessageProcessor(Processor<BusinessRules.Antivirus.VsapiMessage> processor)
                : base(new NullableTypesSupportingXmlSerializersProvider(new RunTimeGenerationXmlSerializerProvider()), new EmptyComponentLogger<MessageProcessorEvents>())
            {
                _processor = processor;
            }

            protected override Processor<BusinessRules.Antivirus.VsapiMessage> GetProcessor()
            {
                return _processor;
            }
        }

        /// <summary>
        /// Exchange's part: a message as the store's VSAPI layer hands it to the scanner.
        /// </summary>
        internal sealed class ScannedItem : IScannedItem, IScannedItemProperties, IScannedItemStream
        {
            private readonly Dictionary<PropertyTag, object> _properties = new Dictionary<PropertyTag, object>();
            private byte[] _body;

            public ScannedItem(string subject, string body)
            {
                _body = Encoding.ASCII.GetBytes(body);
                _properties[PropertyTag.Subject] = subject;
                _properties[PropertyTag.From] = "sender@example.com";
                _properties[PropertyTag.To] = "User";
                _properties[PropertyTag.ToAddress] = "[SMTP:user@example.com]";
                _properties[PropertyTag.Size] = _body.Length;
                _properties[PropertyTag.IsRecievedThroughBackgroundScan] = 0;
            }

            public PropertyTag? UnavailableProperty { get; set; }

            public IScannedItemProperties Properties { get { return this; } }
            public IScannedItemStream Stream { get { return this; } }
            public ICollection<PropertyTag> ErroneousProperties { get { return new List<PropertyTag>(); } }

            public object this[PropertyTag propertyTag]
            {
                get
                {
                    if (propertyTag == UnavailableProperty)
                    {
                        throw new MessageBodyOrPropertyIsUnavailableException(propertyTag.ToString());
                    }
                    object value;
                    return _properties.TryGetValue(propertyTag, out value) ? value : null;
                }
                set { _properties[propertyTag] = value; }
            }

            public void Read(byte[] buffer, uint position, uint byteNumber, out uint bytesRead)
            {
                bytesRead = (uint) Math.Max(0, Math.Min(byteNumber, _body.Length - (int) position));
                Array.Copy(_body, position, buffer, 0, bytesRead);
            }

            public void Write(byte[] buffer, uint position, uint byteNumber, out uint bytesWritten)
            {
                var body = new byte[Math.Max(_body.Length, position + byteNumber)];
                Array.Copy(_body, body, _body.Length);
                Array.Copy(buffer, 0, body, position, byteNumber);
                _body = body;
                bytesWritten = byteNumber;
            }

            public void New()
            {
                _body = new byte[0];
            }
        }
    }
}
