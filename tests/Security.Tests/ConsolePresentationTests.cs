/*
 * Follows the console's settings pages through their view models, without WPF. The configuration
 * the pages edit sits in cluster storage under a per-instance temp folder, and a new manager is
 * built whenever values must be read back from the files. The static constructor installs the
 * invariant-culture resource provider before any test, because validator messages need it. The
 * tests cover the proxy page's load, edit and save commands, default report names, account-name
 * validation, and the actions pane's binding when its collection is replaced.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using Common.Statistics;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.Loader;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Ui.Mmc.Presentation.Actions;
using Enterprise.Ui.Mmc.Presentation.Controls.Proxy;
using Enterprise.Ui.Mmc.Presentation.InputServices;
using Enterprise.Ui.Mmc.Presentation.Persistence;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using EnterpriseResources;
using StringResources;
using Xunit;

namespace Security.Tests
{
    // The console's settings pages are followed through their view models (WPF does not run here).
    public class ConsolePresentationTests : IDisposable
    {
        /// <summary>
        /// One type manager serves the page view models, the persistence manager and every
        /// configuration manager.
        /// </summary>
        private static readonly SubsetTypeManager TypeManager = new SubsetTypeManager();

        /// <summary>
        /// Unique per test instance; Dispose removes it if anything was saved there.
        /// </summary>
        private readonly string _clusterFolder = Path.Combine(Path.GetTempPath(), "ConsolePresentationTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// This runs once, before the first instance is created or the first static member is used,
        /// so every test sees the provider.
        /// </summary>
        static ConsolePresentationTests()
        {
            // Validator messages come from the default provider, which the console sets at start.
            new ResourceProviderApplier(new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture)).SetupResourceProvider();
        }

        public void Dispose()
        {
            if (Directory.Exists(_clusterFolder))
            {
                Directory.Delete(_clusterFolder, true);
            }
        }

        // The configuration the console edits: the cluster-stored subsets of the server.
        private ConfigManager CreateServerConfiguration()
        {
            var codecProvider = new CryptographyCodecProvider(new TransparentCodec(), new TransparentCodec());
            var serializerProvider = new XmlSubsetSerializerProvider(TypeManager, new RunTimeGenerationXmlSerializerProvider());
            // Only cluster storage is given, so every subset the pages load or save is kept in
            // _clusterFolder.
            var storageFactory = new ClusterStorageFactory(_clusterFolder,
                new SerializableConfigurationStorageFactoryParameters(serializerProvider, codecProvider, new EmptyConfigurationLogger()));

            return new ConfigManager(new EmptyComponentLogger(), codecProvider,
                new SubsetInstantiator(storageFactory, TypeManager), serializerProvider,
                storageFactory, new SubsetUpdatingNotifier(), TypeManager);
        }

        [Fact]
        public void ProxyPageLoadsEditsAndSavesTheProxySettings()
        {
            var page = new ProxySettingViewModel(TypeManager, new ActiveDirectoryUserNamePicker(new AdObjectPicker()));
            // Ties the page to a fresh server configuration; its load and save are driven through
            // PersistenceManagerCommands below.
            var persistence = new PersistenceManager(TypeManager, TypeManager, CreateServerConfiguration(), new SubsetUpdatingNotifier(),
                page, new[] { "Settings", "ProxyAuthenticationSettings" });
            var commands = new PersistenceManagerCommands(persistence);

            // After loading the stored values, the test expects the default proxy port 8080.
            commands.LoadCommand.Execute(null);
            Assert.Equal(8080, page.ProxyServerPort.Value);
            // Nothing has been edited yet, so save is not available.
            Assert.False(commands.SaveCommand.CanExecute(null));

            page.ProxyServerAddress.Value = "localhost";
            // 70000 is above the largest TCP port; the assertion below expects it to be held at
            // 65535.
            page.ProxyServerPort.Value = 70000;
            page.UseProxyServerAuthentication = true;
            // A domain-qualified name, the form the account validator accepts.
            page.ProxyServerUserName = @"CONTOSO\proxyuser";
            Assert.Equal(65535, page.ProxyServerPort.Value);
            // The edits make the page modified, so save becomes possible; after saving it is
            // unavailable again.
            Assert.True(commands.SaveCommand.CanExecute(null));
            commands.SaveCommand.Execute(null);

            Assert.False(commands.SaveCommand.CanExecute(null));
            // A fresh manager reads from the files, so these values prove the save reached
            // storage, including the clamped port.
            var saved = CreateServerConfiguration();
            Assert.Equal("localhost", saved.Load<IProxySettings>().ProxyAddress);
            Assert.Equal(65535, saved.Load<IProxySettings>().ProxyPort);
            // The login is stored in a separate subset from the address and port.
            Assert.Equal(@"CONTOSO\proxyuser", saved.Load<IProxyAuthenticationSettings>().Login);
        }

        [Fact]
        public void AReportWithoutANameIsNamedAfterItsTypeAndDetail()
        {
            // With this provider, the expected default names read as resource keys.
            var names = new ReportFullNameGenerator(new StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture));

            // A non-empty name is kept as given.
            Assert.Equal("Weekly", names.GenerateReportFullName("Weekly", ReportType.Antispam, ReportDetalization.Detailed));
            // An empty name, like a null one on the next line, gives a default chosen by the
            // report type and detail level.
            Assert.Equal("Report_DefaultDetailedAntispamReportName", names.GenerateReportFullName("", ReportType.Antispam, ReportDetalization.Detailed));
            Assert.Equal("Report_DefaultStandardAntivirusForTransportReportName", names.GenerateReportFullName(null, ReportType.AntivirusForTransport, ReportDetalization.Standard));
        }

        [Fact]
        public void AccountNameWithoutDomainIsReportedOnTheField()
        {
            var login = new SubsetStringItemViewModel<IExchangeAuthenticationSettings>(settings => settings.Login, TypeManager);
            // Bound to the stored default login; the test expects no error for it.
            login.UpdatePropertySource(CreateServerConfiguration().Load<IExchangeAuthenticationSettings>());
            Assert.Equal(string.Empty, login.Error);

            // A name without a domain fails validation, and the per-property indexer for "Value"
            // returns a message.
            login.Value = "administrator";
            Assert.False(login.IsValid);
            Assert.NotEqual(string.Empty, login["Value"]);

            login.Value = @"CONTOSO\administrator";
            Assert.True(login.IsValid);
            Assert.Equal(string.Empty, login.Error);
        }

        [Fact]
        public void ActionsPaneShowsOnlyTheActionsOfTheCollectionNowBound()
        {
            // As the root pane does: nothing selected, then a server; the console's item list is
            // bound again when the control host is set again.
            var noSelection = new MmcAction();
            // Two collections are used: the first holds only noSelection, and the second, bound
            // afterwards, holds only serverSelected.
            var serverSelected = new MmcAction();
            var view = new Microsoft.ManagementConsole.ActionsPaneItemCollection();
            // The initializer sets View first, then ViewModel.
            var pane = new MmcActionsPane { View = view, ViewModel = new ObservableCollection<MmcActionsPaneItem> { noSelection } };
            pane.ViewModel = new ObservableCollection<MmcActionsPaneItem> { serverSelected };
            // The same view is bound again, as happens when the control host is set again.
            pane.View = view;

            // Hiding an action from the collection that is no longer bound must leave the view
            // alone; only serverSelected's item stays.
            noSelection.Visible = false;
            Assert.Same(serverSelected.ToActionPaneItem(), Assert.Single(view));

            // Turning visibility off and on again must end with exactly one item, not a duplicate.
            serverSelected.Visible = false;
            serverSelected.Visible = true;
            Assert.Same(serverSelected.ToActionPaneItem(), Assert.Single(view));
        }
    }
}
