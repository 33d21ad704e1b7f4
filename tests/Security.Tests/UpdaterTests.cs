/*
 * Tests of the antivirus bases update, built from real parts over a temporary folder: a config
 * manager with file and cluster storage, the antivirus configuration container, a transaction
 * manager that backs the bases up, and the transactional update controller. Each test puts new
 * bases in a source folder and points the update task settings at it through OfferNewBases. It
 * then runs the controller, a custom step or the whole task, and checks the working bases folder
 * and the status subset through AssertRecorded. xUnit builds a new instance for each test, so each
 * test gets its own folder, and Dispose removes it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using BusinessRules.Antispam;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Enterprise.Licensing;
using Enterprise.Licensing.Interop;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.Loader;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Updater.Tasks;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using EnterpriseResources;
using Exchange.Scanning.Antispam;
using Scanning.Antispam;
using Updater;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.SecurityForExchange;
using Updater.BusinessRules.UpdaterTransactions;
using Updater.Service;
using Xunit;
using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;
using IAntivirusUpdaterTransactionSubset = Configuration.SecurityForExchange.Updates.IAntivirusUpdaterTransactionSubset;

namespace Security.Tests
{
    /// <summary>
    /// The antivirus bases update, joined as the service joins it: the transactional update task
    /// and its controller, the in-process updater service over the engine stand-in, the antivirus
    /// configuration container and the transaction manager that backs the bases up. The licensing
    /// engine stand-in refuses every key, so the task stops at the licence check; the update itself
    /// is tried behind the check, through the controller.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Shared by every instance. The serializer provider, the subset instantiator, the config
        /// manager and both persistence managers all get this same type manager.
        /// </summary>
        private static readonly SubsetTypeManager TypeManager = new SubsetTypeManager();

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a
        /// distinct folder under the temp path.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigManager _configManager;
        private readonly AntivirusConfigurationContainer _container;
        private readonly TransactionalUpdateController _controller;
        private readonly UpdaterTransactionManager<IAntivirusUpdaterTransactionSubset> _transactionManager;
        private readonly IResourceProvider _resourceProvider;
        /// <summary>
        /// The same wrapped in-process updater service factory is handed to the controller, the
        /// terminal base properties and the tasks the tests build.
        /// </summary>
        private readonly SynchronizedResource<IUpdaterService1Factory> _serviceFactory;

        public UpdaterTests()
        {
            // One serializer provider and one codec provider serve both storage factories and the
            // config manager, so subsets written through any of them read back the same way.
            var serializers = new XmlSubsetSerializerProvider(TypeManager, new RunTimeGenerationXmlSerializerProvider());
            var codecs = new CryptographyCodecProvider(new TransparentCodec(), new TransparentCodec());
            // Subsets are stored under either the "config" or the "shared" subfolder of the test
            // folder. The composite factory is passed both to the instantiator and to the config
            // manager.
            var storageFactory = new SubsetStorageFactory(new ISubsetStorageFactory[]
                {
                    new FileStorageFactory(Path.Combine(_folder, "config"), new SerializableConfigurationStorageFactoryParameters(serializers, codecs, new EmptyConfigurationLogger())),
                    new ClusterStorageFactory(Path.Combine(_folder, "shared"), new SerializableConfigurationStorageFactoryParameters(serializers, codecs, new EmptyConfigurationLogger()))
                });
            // One notifier goes to the config manager and to both persistence managers, so a save
            // through the config manager and a save through the container report to the same
            // place.
            var notifier = new SubsetUpdatingNotifier();
            _configManager = new ConfigManager(new EmptyComponentLogger(), codecs, new SubsetInstantiator(storageFactory, TypeManager), serializers, storageFactory, notifier, TypeManager);

            _resourceProvider = new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            // The resource provider is applied before the container and the controller are built,
            // since both use it.
            new ResourceProviderApplier(_resourceProvider).SetupResourceProvider();
            _serviceFactory = new SynchronizedResource<IUpdaterService1Factory>(new InprocessService1Factory(new UpdaterServiceFactory()));
            // The same scanner is given to the container and to the default smoke tester. Its
            // record count is the number of files in the working folder.
            var scanner = new BasesFolderScanner(Working);
            // The container takes the bases folder, the backup folder under the test folder and
            // the updater log path. NoLicenceKeys gives it an empty key list.
            _container = new AntivirusConfigurationContainer(new ApplicationSettings(), Path.Combine(_folder, "updater.log"), Working, Path.Combine(_folder, "backup"), scanner, new EmptyComponentLogger(), new NoLicenceKeys());
            // This manager loads the status, identity and connection subsets into the container.
            // Load runs before the manager becomes the container's SubsetSaver, so the container
            // writes those subsets back through the config manager only after they are loaded.
            var persistenceManager = new PersistenceManager(TypeManager, TypeManager, _configManager, notifier, _container,
                new[] { "StatusSubset", "InstallationIdentitySubset", "ProxySettings", "ConnectionSettings", "ProxyAuthenticationSettings" });
            persistenceManager.Load();
            _container.SubsetSaver = persistenceManager;
            // A second manager loads only the task subset and is never set as the saver.
            new PersistenceManager(TypeManager, TypeManager, _configManager, notifier, _container, new[] { "TaskSubset" }).Load();

            var fileOperator = new FileOperator();
            // The backuper copies the working bases into the container's backup path. The failing
            // tests rely on that copy when they expect "old bases" to come back. The transaction
            // subset kept through the config manager holds the in-progress flag that the tests
            // check is cleared.
            _transactionManager = new UpdaterTransactionManager<IAntivirusUpdaterTransactionSubset>(
                new BasesBackuper(fileOperator, Working, _container.DatabaseBackupPath, new NeverStopped(), new EmptyComponentLogger<BasesBackuperEvents>()),
                _configManager, new EmptyComponentLogger<UpdaterTransactionManagerEvents>());
            _controller = new TransactionalUpdateController(new TransactionalUpdateControllerParameters(
                _container,
                _resourceProvider,
                _transactionManager,
                new ScannerReloadingBasesSmokeTester(scanner),
                _serviceFactory,
                new EmptyComponentLogger()));

            // Folders and the old bases are created last, after every part is built. "old bases"
            // is the text the failure tests expect to find again after a rollback.
            Directory.CreateDirectory(Source);
            Directory.CreateDirectory(Working);
            File.WriteAllText(Path.Combine(Working, "av.dat"), "old bases");
        }

        private string Source
        {
            get { return Path.Combine(_folder, "source"); }
        }

        private string Working
        {
            get { return Path.Combine(_folder, "bases"); }
        }

        public void Dispose()
        {
            // Recursive delete, because the folder holds config, shared, source, bases and backup
            // subfolders.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void UpdateFromAFolderSourceCopiesTheBasesAndRecordsSuccess()
        {
            OfferNewBases(UpdateSourceUsagePolicy.UserSpecified);
            File.WriteAllText(Path.Combine(Source, "av2.dat"), "more bases");
            var issued = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);
            // Both source files get the same UTC write time; the test later expects the recorded
            // issue date to equal it.
            File.SetLastWriteTimeUtc(Path.Combine(Source, "av.dat"), issued);
            File.SetLastWriteTimeUtc(Path.Combine(Source, "av2.dat"), issued);

            // DoNothing is the custom step, so the run only copies, smoke-tests and records.
            var result = _controller.Update(Actions.DoNothing<UpdateControllerResultCode>);

            Assert.Equal(global::Updater.BusinessRules.Interfaces.ResultCode.NoError, result);
            Assert.Equal("new bases", File.ReadAllText(Path.Combine(Working, "av.dat")));
            Assert.Equal("more bases", File.ReadAllText(Path.Combine(Working, "av2.dat")));
            var status = AssertRecorded(ResultCode.NoError, LastUpdateState.UpdatedSuccessfully);
            // After the copy the working folder holds av.dat and av2.dat, so BasesFolderScanner
            // counts 2 records.
            Assert.Equal(2, status.NumberOfRecords);
            Assert.Equal(issued, status.IssueDate.Value.ToUniversalTime());
            Assert.False(_configManager.Load<IAntivirusUpdaterTransactionSubset>().UpdateTransactionIsInProgress);
        }

        [Fact]
        public void UpdateFromTheVendorsRemoteSourcesFailsAsUnreachableAndKeepsTheBases()
        {
            // The Vendor policy uses remote sources instead of the source folder. No manifest can
            // be loaded, so nothing is copied.
            OfferNewBases(UpdateSourceUsagePolicy.Vendor);

            var result = _controller.Update(Actions.DoNothing<UpdateControllerResultCode>);

            Assert.Equal(global::Updater.BusinessRules.Interfaces.ResultCode.CantLoadDownloadManifest, result);
            Assert.Equal("old bases", File.ReadAllText(Path.Combine(Working, "av.dat")));
            AssertRecorded(ResultCode.CantLoadDownloadManifest, LastUpdateState.UpdatedWithFailure);
            Assert.False(_configManager.Load<IAntivirusUpdaterTransactionSubset>().UpdateTransactionIsInProgress);
        }

        /// <summary>
        /// The antispam update's smoke test (its compiled database) over bases that hold none.
        /// </summary>
        [Fact]
        public void BasesFailingTheSmokeTestAreRolledBackAndRecordedAsFailed()
        {
            OfferNewBases(UpdateSourceUsagePolicy.UserSpecified);
            // A separate controller whose smoke tester looks in the working folder for the
            // compiled antispam database. No db.fs is there, so the test fails and the backup is
            // restored.
            var controller = new TransactionalUpdateController(new TransactionalUpdateControllerParameters(
                _container, _resourceProvider, _transactionManager, new AntispamCompilationArtifactsCheckingBasesSmokeTester(Working), _serviceFactory, new EmptyComponentLogger()));

            var result = controller.Update(Actions.DoNothing<UpdateControllerResultCode>);

            Assert.Equal(global::Updater.BusinessRules.Interfaces.ResultCode.DownloadedBasesSmokeTestFailed, result);
            Assert.Equal("old bases", File.ReadAllText(Path.Combine(Working, "av.dat")));
            AssertRecorded(ResultCode.DownloadedBasesSmokeTestFailed, LastUpdateState.UpdatedWithFailure);
        }

        /// <summary>
        /// The antispam update's own step, as its task hands it to the controller, over bases compiled before.
        /// </summary>
        [Fact]
        public void TheAntispamStepCompilesTheDownloadedBases()
        {
            OfferNewBases(UpdateSourceUsagePolicy.UserSpecified);
            // A db.fs compiled before exists, so the step must replace it and not create it.
            File.WriteAllText(Path.Combine(Working, "db.fs"), "old compiled bases");
            var updater = new AntispamStep(new TransactionalUpdaterParametersBase(null, _container, new SynchronizingGuard(), _serviceFactory,
                new TerminalBaseProperties(_container, _serviceFactory, Path.Combine(_folder, "updater.log")), _resourceProvider, new EmptyComponentLogger(), _controller),
                new AntispamCompiler(new CopyingDataBaseCompiler(), "db.fs"), new AntispamCompilationArtifactsCheckingBasesSmokeTester(Working));

            // The step is the controller's custom action, so the compile runs inside the update
            // transaction after the copy. db.fs then exists and the antispam smoke tester passes.
            var result = _controller.Update(updater.Step);

            Assert.Equal(global::Updater.BusinessRules.Interfaces.ResultCode.NoError, result);
            Assert.Equal("new bases", File.ReadAllText(Path.Combine(Working, "db.fs")));
        }

        [Fact]
        public void TheUpdateTaskRecordsTheRefusedLicenceAndLeavesTheBases()
        {
            OfferNewBases(UpdateSourceUsagePolicy.UserSpecified);
            // The licensing provider built here refuses every key. The task records the refusal as
            // LicenseExpired and never reaches the controller, so the working bases stay
            // unchanged.
            var licensing = new LicensingServices();
            var task = new TransactionalAntivirusUpdater(new TransactionalUpdaterParametersBase(
                new LicensingProvider(licensing.Monitor, licensing.Administration, new LicensingLogger(new EmptyComponentLogger<LicensingEventType>(), _resourceProvider), _resourceProvider),
                _container,
                new SynchronizingGuard(),
                _serviceFactory,
                new TerminalBaseProperties(_container, _serviceFactory, Path.Combine(_folder, "updater.log")),
                _resourceProvider,
                new EmptyComponentLogger(),
                _controller));

            task.Execute(TaskStartReason.Unknown);

            Assert.Equal("old bases", File.ReadAllText(Path.Combine(Working, "av.dat")));
            AssertRecorded(ResultCode.LicenseExpired, LastUpdateState.UpdatedWithFailure);
        }

        /// <summary>
        /// The new bases always go in av.dat in the source folder. The task subset is saved with
        /// the given policy and source path before the controller or task reads it.
        /// </summary>
        private void OfferNewBases(UpdateSourceUsagePolicy policy)
        {
            File.WriteAllText(Path.Combine(Source, "av.dat"), "new bases");
            var settings = _configManager.Load<IAntivirusUpdaterTaskSubset>();
            settings.UpdateSource = policy;
            settings.UserSpecifiedSource = Source;
            _configManager.Save(settings);
        }

        /// <summary>
        /// Returns the loaded status so a caller can check more fields, such as the record count
        /// and the issue date.
        /// </summary>
        private IAntivirusUpdateStatusSubset AssertRecorded(ResultCode resultCode, LastUpdateState state)
        {
            var status = _configManager.Load<IAntivirusUpdateStatusSubset>();
            Assert.Equal(resultCode, status.ResultCode);
            Assert.Equal(state, status.Status);
            return status;
        }

        /// <summary>
        /// The antivirus scanner as the updater sees it: one record a base file.
        /// </summary>
        private sealed class BasesFolderScanner : IScanner
        {
            private readonly string _folder;

            public BasesFolderScanner(string folder)
            {
                _folder = folder;
            }

            public void Lock()
            {
            }

            public void Unlock()
            {
            }

            /// <summary>
            /// Does nothing, so the default smoke tester's reload always succeeds, and the outcome
            /// rests on the copy and the record count.
            /// </summary>
            public void Reload()
            {
            }

            public int GetNumberOfRecords()
            {
                // Counts only files directly in the folder. Subfolders such as the backup folder
                // are not counted.
                return Directory.GetFiles(_folder).Length;
            }
        }

        /// <summary>
        /// No licence key is installed, as with the licensing engine stand-in.
        /// </summary>
        private sealed class NoLicenceKeys : ILicensingKeyDataProvider
        {
            public LicensingKeysInfo GetLicensingKeyDataInfo()
            {
                // An empty key list: the container sees no installed licence key.
                return new LicensingKeysInfo();
            }
        }

        private sealed class NeverStopped : Enterprise.Common.Services.IStoppable
        {
            public void Stop()
            {
            }
        }

        /// <summary>
        /// The antispam update task, with the step its Execute hands the controller made public.
        /// </summary>
        private sealed class AntispamStep : AntispamUpdater
        {
            public AntispamStep(TransactionalUpdaterParametersBase parameters, IAntispamCompiler compiler, IBasesSmokeTester basesSmokeTester)
                : base(parameters, compiler, new NeverStopped(), new UnchangedCytazoConfiguration(), basesSmokeTester)
            {
            }

            /// <summary>
            /// Each read builds a new action through the base class's CreateCustomAction.
            /// </summary>
            public Action<UpdateControllerResultCode> Step
            {
                get { return CreateCustomAction(); }
            }
        }

        /// <summary>
        /// The engine's database compiler (kas_db_compiler.exe, not here): the compiled database holds the base file.
        /// </summary>
        private sealed class CopyingDataBaseCompiler : IAntispamDataBaseCompiler
        {
            public void CompileDataBase(string updateDirectory, string newDataBasePath)
            {
                // Overwrite is true, so a db.fs compiled before is replaced by the new av.dat
                // text.
                File.Copy(Path.Combine(updateDirectory, "av.dat"), newDataBasePath, true);
            }
        }

        private sealed class UnchangedCytazoConfiguration : ICytazoConfigurationUpdater
        {
            public void UpdateCytazoConfiguration()
            {
            }
        }
    }
}
