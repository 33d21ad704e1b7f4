using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using BusinessRules.Antispam.Statistics;
using Common;
using Common.Dashboard;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Services;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Enterprise.Licensing;
using Exchange.Scanning.Antispam.Interfaces;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// The service's start as Service.OnStart does it: the container "Watchdog3.xml, welbebex" built
    /// by ServiceProviderFactory under the startup context, then licensing through its facade.
    /// </summary>
    [Collection("Service container")]
    public class ServiceStartTests : IClassFixture<ServiceStartTests.StartedServiceContainer>
    {
        private readonly StartedServiceContainer _service;

        public ServiceStartTests(StartedServiceContainer service)
        {
            _service = service;
        }

        [Fact]
        public void LicensingRefusesAKeyAndReportsNoLicence()
        {
            var licensingFacade = _service.Factory.ServiceContainer.GetObject<ILicensingFacade>();
            licensingFacade.GetLicensingStatusRefresher().RefreshLicensingStatus(true);
            var licensingProvider = licensingFacade.GetLicensingProvider();

            var result = licensingProvider.ChangeActiveKey(new byte[] { 0x4B, 0x45, 0x59 });
            var status = licensingProvider.GetLicensingStatusInfo();

            Assert.Equal(LicenseOperationStatus.Declined, result.Status);
            Assert.False(status.IsFunctional);
            Assert.False(status.ActiveKey.IsExists);
            Assert.Equal(FunctionalityLevel.MissingLicense, status.FunctionalityLevel);
            Assert.Equal(InvalidityReason.NoLicenseKey, status.InvalidityReason);
        }

        [Fact]
        public void SettingsAreStoredInTheProductDataFolder()
        {
            var configManager = (IConfigurationManager)_service.Factory.ServiceContainer.GetObject("configManager");
            var settings = (IAntispamPerformanceSettings)configManager.Load(typeof(IAntispamPerformanceSettings));
            settings.TimeoutInSeconds = 45;
            configManager.Save(settings);

            var dataFolder = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data");
            Assert.True(File.Exists(Path.Combine(dataFolder, "AntispamPerformance.config")));
            Assert.Equal(45, ((IAntispamPerformanceSettings)configManager.Load(typeof(IAntispamPerformanceSettings))).TimeoutInSeconds);
        }

        [Fact]
        public void DeploymentInformationListsTheInstalledFeatures()
        {
            var configManager = (IConfigurationManager)_service.Factory.ServiceContainer.GetObject("configManager");

            var deploymentInformation = (IDeploymentInformation)configManager.Load(typeof(IDeploymentInformation));

            Assert.True(deploymentInformation.IsComponentInstalled(FeatureId.AntivirusTransport));
            Assert.True(deploymentInformation.IsComponentInstalled(FeatureId.Antispam));
        }

        [Fact]
        public void SettingsOutOfRangeAreRefusedWithTheServiceStrings()
        {
            var container = _service.Factory.ServiceContainer;
            var settings = (IAntispamPerformanceSettings)((IConfigurationManager)container.GetObject("configManager")).Load(typeof(IAntispamPerformanceSettings));
            settings.TimeoutInSeconds = 0;

            var results = ((IValidator)container.GetObject("validator")).Validate(settings);

            Assert.False(results.IsValid);
            Assert.Same(container.GetObject("resourceProvider"), ResourceProvider.Default);
        }

        [Fact]
        public void ScannedMessagesAreCountedOnTheDashboardByTheirVerdicts()
        {
            var container = _service.Factory.ServiceContainer;
            var server = (Statistics.StatServerImplementation)container.GetObject("antispamStatisticsServer");
            var fetcher = (IComponentStatisticsFetcher)container.GetObject("antispamStatisticsFetcher");
            var before = fetcher.GetDailyStaticstics(1).Single().Statistics;

            // The rows the antispam rules write for a scanned message (012 AntispamStatisticsWriter).
            IComponentDataSink sink = new ComponentDataSink(new StatisticsDataSinkAdapter(server), new CurrentTimeProvider());
            var rows = new AntispamStatisticsSchemaItemFactory(Environment.MachineName);
            sink.PutData(rows.CreateAntispamStatisticsSchemaItem(KasStatus.Spam, 1000));
            sink.PutData(rows.CreateAntispamStatisticsSchemaItem(KasStatus.Clean, 1000));

            var after = fetcher.GetDailyStaticstics(1).Single().Statistics;
            Assert.Equal(before.Bad + 1, after.Bad);
            Assert.Equal(before.Good + 1, after.Good);
        }

        /// <summary>
        /// A background job of the service that fails is written to the kernel log and ends there:
        /// here the exclusions refresh, whose relay to a scanner fails when the service stops while
        /// its scanners are coming up.
        /// </summary>
        [Fact]
        public void AFailedExclusionsRefreshIsWrittenToTheKernelLog()
        {
            var container = _service.Factory.ServiceContainer;
            var marker = Guid.NewGuid().ToString();
            var relayed = new ManualResetEvent(false);
            var source = (ISubsetUpdatedEventSource)container.GetObject("subsetUpdatedEventSource");
            using (source.SubscribeToSubsetUpdatedEvent(typeof(IGroupExpandedAntivirusUserScanExclusions), () =>
                   {
                       relayed.Set();
                       throw new System.TimeoutException(marker);
                   }))
            {
                var configManager = (IConfigurationManager)container.GetObject("configManager");
                configManager.Save(configManager.Load(typeof(IAntivirusExclusionSettings3)));
                Assert.True(relayed.WaitOne(TimeSpan.FromSeconds(60)));
            }

            Func<bool> logged = () => ReadLogs("startup*.log").Any(log => log.Contains("System.TimeoutException: " + marker));
            Assert.True(SpinWait.SpinUntil(logged, TimeSpan.FromSeconds(10)));
        }

        /// <summary>
        /// Run apart from the other tests, which set the process-wide default resource provider
        /// themselves where they build parts by hand; the console's tests start the service container too.
        /// </summary>
        [CollectionDefinition("Service container", DisableParallelization = true)]
        public sealed class ServiceStartCollection
        {
        }

        /// <summary>
        /// ServiceProviderFactory allows one instance per process, so the tests share one start.
        /// </summary>
        public sealed class StartedServiceContainer : IDisposable
        {
            public StartedServiceContainer()
            {
                Factory = StartService();
            }

            public ServiceProviderFactory Factory { get; private set; }

            public void Dispose()
            {
                StopService(Factory);
            }
        }

        /// <summary>
        /// The service started as Service.OnStart starts it. ServiceProviderFactory allows one
        /// instance per process; the classes of the "Service container" collection run one after
        /// another, and each start is the only one while it runs.
        /// </summary>
        internal static ServiceProviderFactory StartService()
        {
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
            var factory = ServiceProviderFactory.CreateProviderFactoryInstance("Watchdog3.xml, welbebex", Service.ClrBugWalkaround.DoWalkaround,
                ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance("Kernel"),
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext());
            factory.Startup(new ServiceBase());
            return factory;
        }

        /// <summary>
        /// The antivirus and antispam bases an update would have put in the product's data folder.
        /// </summary>
        internal static void CreateBases()
        {
            foreach (var bases in new[] { Path.Combine("bases", "av", "Bases", "av.base"), Path.Combine("bases", "as", "bases", "db.fs") })
            {
                var file = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", bases);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "bases");
            }
        }

        internal static void StopService(ServiceProviderFactory factory)
        {
            factory.Cleanup();
            typeof(ServiceProviderFactory).GetProperty("SingletonProvider").SetValue(null, null);
        }

        /// <summary>
        /// The texts of the product's log files named by <paramref name="pattern"/>, read while the
        /// service may still be writing them.
        /// </summary>
        internal static string[] ReadLogs(string pattern)
        {
            var logs = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "logs");
            return Directory.GetFiles(logs, pattern).Select(ReadShared).ToArray();
        }

        /// <summary>
        /// The text of a file another part of the program holds open.
        /// </summary>
        internal static string ReadShared(string file)
        {
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
