/*
 * Covers the server configuration manager, built with file storage in a local folder and cluster
 * storage in a shared folder, both under a per-instance temp folder. Each step builds a fresh
 * manager, so a value can only pass between steps through the files. The tests cover sharing a
 * cluster-stored subset between servers with different local folders, getting the defaults when a
 * file is missing or unreadable, and exporting and importing between servers. The static resource
 * provider is set up when the type initializes, before the importer's validators run.
 */
using System;
using System.Globalization;
using System.IO;
using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.ExportImport;
using Enterprise.Configuration.Loader;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.UpdateNotifications;
using EnterpriseResources;
using Xunit;

namespace Security.Tests
{
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// Shared by every manager, serializer provider and importer in these tests, so all of them
        /// resolve subset types the same way.
        /// </summary>
        private static readonly SubsetTypeManager TypeManager = new SubsetTypeManager();

        // Validator messages come from the default provider, which the service sets at start.
        private static readonly IResourceProvider Resources = SetDefaultResourceProvider();

        /// <summary>
        /// Builds an invariant-culture provider and installs it as the default; it is returned so
        /// the importer gets the same provider. The static initializer runs it once.
        /// </summary>
        private static IResourceProvider SetDefaultResourceProvider()
        {
            IResourceProvider resourceProvider = new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            new ResourceProviderApplier(resourceProvider).SetupResourceProvider();
            return resourceProvider;
        }

        /// <summary>
        /// The Guid in "N" form makes the name unique, and xUnit makes a new instance for each
        /// test, so each test gets its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ConfigurationTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A test that never saves may leave the folder uncreated, so it is checked before
            // deleting.
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        private string LocalFolder
        {
            get { return Path.Combine(_folder, "local"); }
        }

        private string SharedFolder
        {
            get { return Path.Combine(_folder, "shared"); }
        }

        /// <summary>
        /// A new provider is made on each call, but every one shares the static TypeManager.
        /// </summary>
        private static XmlSubsetSerializerProvider CreateSerializerProvider()
        {
            return new XmlSubsetSerializerProvider(TypeManager, new RunTimeGenerationXmlSerializerProvider());
        }

        // The server-side configuration manager as the service builds it: file-stored subsets in
        // the local folder, cluster-stored ones in the shared folder.
        private ConfigManager CreateConfigManager(string localFolder, string sharedFolder)
        {
            var codecProvider = new CryptographyCodecProvider(new TransparentCodec(), new TransparentCodec());
            var storageParameters = new SerializableConfigurationStorageFactoryParameters(
                CreateSerializerProvider(), codecProvider, new EmptyConfigurationLogger());
            // Both factories share one set of parameters; which of them stores a given subset is
            // left to SubsetStorageFactory.
            var storageFactory = new SubsetStorageFactory(new ISubsetStorageFactory[]
                {
                    new FileStorageFactory(localFolder, storageParameters),
                    new ClusterStorageFactory(sharedFolder, storageParameters)
                });

            return new ConfigManager(new EmptyComponentLogger(), codecProvider,
                new SubsetInstantiator(storageFactory, TypeManager), CreateSerializerProvider(),
                storageFactory, new SubsetUpdatingNotifier(), TypeManager);
        }

        private ConfigManager CreateConfigManager()
        {
            return CreateConfigManager(LocalFolder, SharedFolder);
        }

        // A file-stored subset saved and loaded again is the service's own job (ServiceStartTests).

        [Fact]
        public void ClusterStoredSubsetIsKeptInTheSharedFolderForTheOtherServers()
        {
            var version = CreateConfigManager().Load<IProductVersionSubsetClustered>();
            version.ProductVersion = "1.2.3.4";
            // The save goes through a second manager, so the assertions below check the file and
            // not the first manager's memory.
            CreateConfigManager().Save(version);

            Assert.True(File.Exists(Path.Combine(SharedFolder, "ProductVersionSubsetClustered.config")));
            // A manager with a different local folder but the same shared folder stands in for
            // another server and reads the saved value.
            Assert.Equal("1.2.3.4", CreateConfigManager(Path.Combine(_folder, "other"), SharedFolder)
                .Load<IProductVersionSubsetClustered>().ProductVersion);
        }

        [Fact]
        public void MissingOrCorruptedFileGivesTheInterfaceDefaults()
        {
            // No file exists yet, so the defaults come back: 30 seconds and 300 KB.
            var settings = CreateConfigManager().Load<IAntispamPerformanceSettings>();
            Assert.Equal(30, settings.TimeoutInSeconds);
            Assert.Equal(300, settings.MessageMaximumSizeInKb);

            Directory.CreateDirectory(LocalFolder);
            // Unreadable content in the subset's file still gives the default 30 when loading,
            // with no exception.
            File.WriteAllText(Path.Combine(LocalFolder, "AntispamPerformance.config"), "not a configuration");
            Assert.Equal(30, CreateConfigManager().Load<IAntispamPerformanceSettings>().TimeoutInSeconds);
        }

        [Fact]
        public void ExportedConfigurationIsImportedIntoAnotherServer()
        {
            var source = CreateConfigManager();
            var settings = source.Load<IAntispamPerformanceSettings>();
            settings.MessageMaximumSizeInKb = 1024;
            source.Save(settings);
            // Only the one subset type is exported, under version "1.0"; the importer is given the
            // same version.
            string exported = new ConfigurationExporter(source, CreateSerializerProvider(), "1.0")
                .ExportConfiguration(new[] { typeof(IAntispamPerformanceSettings) });

            // The target's local and shared folders both differ from the source's, so the value
            // can only arrive through the exported string.
            var target = CreateConfigManager(Path.Combine(_folder, "target"), Path.Combine(_folder, "targetShared"));
            new ConfigurationImporter(target, TypeManager, CreateSerializerProvider(), Resources, "1.0")
                .ImportConfiguration(exported);

            Assert.Equal(1024, target.Load<IAntispamPerformanceSettings>().MessageMaximumSizeInKb);
        }
    }
}
