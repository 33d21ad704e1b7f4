using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using BusinessRules.Antispam.Statistics;
using Common;
using Common.Dashboard;
using Common.Helpers;
using Common.Statistics;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Statistics;
using Configuration.SecurityForExchange.SubsetsClassification;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Patterns;
using Enterprise.Common.Services;
using Enterprise.Common.Localizing;
using Enterprise.Common.Services.Dcom;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.DefaultValues;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Ui.Mmc;
using EnterpriseResources;
using Exchange.Scanning.Antispam.Interfaces;
using Enterprise.Ui.Mmc.ConnectionManagement;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Persistence;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Microsoft.ManagementConsole;
using Spring.Context;
using Statistics;
using Ui.Mmc;
using Ui.Mmc.ConnectionManagement;
using Ui.Mmc.Dialogs.CytazoAgreement;
using Ui.Mmc.Nodes.Dashboard.ViewModel;
using Ui.Mmc.Nodes.Protection.ViewModel;
using Ui.Mmc.Nodes.Notifications.ViewModel;
using Ui.Mmc.Nodes.Server.ViewModel;
using Ui.Mmc.Nodes.Settings.ViewModel;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Subsets.Logging;
using Configuration.SecurityForExchange.Notifications;
using Enterprise.Ui.Mmc.Presentation.Actions;
using BackupServices.ClientFacade;
using Enterprise.Common.Licensing;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Ui.Mmc.Presentation.TaskManaging;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using Enterprise.Common.Scheduling;
using Ui.Mmc.Nodes.Updater.ViewModel;
using Xunit;
using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;
using ServiceProviderFactory = Service.ServiceProviderFactory;
using Action = System.Action;

namespace Security.Tests
{
    /// <summary>
    /// The admin console snap-in as MMC loads it: the console creates AdminConsoleSnapin (its icons come
    /// from StripContainer.xml), the snap-in's initialization builds "ProductContainer.xml, Ui.Mmc" under
    /// the startup context with the snap-in and its shutdown lock injected and takes "rootNode" as the
    /// root of the console tree. The step after that, merging the Ui.Common WPF styles into the running
    /// WPF application, needs WPF, which this host does not have; the tree is walked without it.
    /// Connected to the service, COM's part is done in-process: activating the service's CoProvider on
    /// the server gives a CoProvider of the service container built as the service builds it.
    /// </summary>
    [Collection("Service container")]
    public class ConsoleSnapinTests : IDisposable
    {
        private const string ServerName = "127.0.0.1";

        private readonly AdminConsoleSnapin _snapIn;
        private readonly IApplicationContext _startupContext;
        private readonly IApplicationContext _productContext;
        private ServiceProviderFactory _service;
        private readonly List<string> _notices = new List<string>();

        static ConsoleSnapinTests()
        {
            // Validator messages come from the default provider, which the console sets at start.
            new ResourceProviderApplier(new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture)).SetupResourceProvider();
        }

        public ConsoleSnapinTests()
        {
            // The console calls the snap-in on its own thread, which has a synchronization context.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            _snapIn = new AdminConsoleSnapin();
            _startupContext = ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();
            _productContext = new ParametrizedContextFactory().CreateApplicationContext(_startupContext, "ProductContainer.xml, Ui.Mmc",
                new Dictionary<string, object>
                {
                    { "snapin", _snapIn }, { "productServicesGuard", new SynchronizingGuard() },
                    // The console's message box, answered Yes.
                    { "removeServerConfirmationRequester", new ConfirmationRecorder { Confirm = true } }
                });
            _snapIn.RootNode = _productContext.GetObject<ScopeNode>("rootNode");
        }

        public void Dispose()
        {
            _productContext.Dispose();
            _startupContext.Dispose();
            if (_service != null)
            {
                ServiceStartTests.StopService(_service);
            }
        }

        [Fact]
        public void ConsoleTreeHoldsTheProductNodesUnderEachConnectedServer()
        {
            // What the root pane does for each saved server.
            _productContext.GetObject<ServerConnectionManager>("serverConnectionManager").AddConnection(ServerName);

            var serverNode = _snapIn.RootNode.Children.Cast<ScopeNode>().Single();
            Assert.Equal(ServerName, serverNode.DisplayName);
            // Under it, the product's nodes: one for each pane the server offers (dashboard, protection, backup, reports,
            // updates, licensing, notifications, settings), each a product node without child nodes.
            var productNodes = serverNode.Children.Cast<ScopeNode>().ToList();
            Assert.Equal(8, productNodes.Select(node => node.DisplayName).Distinct().Count());
            Assert.All(productNodes, node => Assert.IsAssignableFrom<HelperScopeNode>(node));
            Assert.All(productNodes, node => Assert.Empty(node.Children));
        }

        [Fact]
        public void UnreachableServerIsAddedOnlyWhenTheUserConfirms()
        {
            // The service's COM class cannot be activated, as on a server whose service does not answer.
            var confirmations = new ConfirmationRecorder();
            var remoteProviderFactory = new DcomRemoteProviderFactory(new UnreachableServer(), new EmptyComponentLogger<RemoteProviderEvent>(),
                _productContext.GetObject<IResourceProvider>("resourceProvider"));
            var tester = new ConnectionTester(remoteProviderFactory, confirmations,
                new WaitingProgressTrackerFacility(), new ThreadPooledJobExecuter(),
                _productContext.GetObject<IHandler<Exception, ErrorViewModel>>("errorFilter"), _productContext.GetObject<Enterprise.Common.Localizing.IResourceProvider>("resourceProvider"));

            Assert.False(tester.TestConnection(ServerName));
            Assert.Contains(ServerName, confirmations.Questions.Single());

            confirmations.Confirm = true;
            Assert.True(tester.TestConnection(ServerName));
        }

        [Fact]
        public void SettingsEditedOnAServerAreSavedByItsService()
        {
            var server = ConnectToService();
            var consoleSettings = server.GetObject<IConfigurationManager>("configManager");
            var serviceSettings = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");

            var settings = (IAntispamGeneralSettings)consoleSettings.Load(typeof(IAntispamGeneralSettings));
            var parsePdf = settings.ParsePdf;
            settings.ParsePdf = !parsePdf;
            consoleSettings.Save(settings);

            Assert.Equal(!parsePdf, ((IAntispamGeneralSettings)serviceSettings.Load(typeof(IAntispamGeneralSettings))).ParsePdf);
            settings.ParsePdf = parsePdf;
            consoleSettings.Save(settings);
        }

        [Fact]
        public void ProductNodesOpenTheirPanesWithTheirViewModels()
        {
            var server = ConnectToService();

            Assert.IsType<DashboardViewModel>(OpenPane(server, "dashboardNodeResultPaneFactory").GetObject("viewModel"));
            Assert.IsType<ProtectionPaneViewModel>(OpenPane(server, "protectionNodeResultPaneFactory").GetObject("viewModel"));
            // The report pages' view models hold WPF values (Visibility), which this host cannot load; the pane
            // is made, and its reports are built by the server's service.
            Assert.IsAssignableFrom<IReportGenerator>(OpenPane(server, "reportsNodeResultPaneFactory").GetObject("reportGenerator"));
            Assert.IsType<ServerPaneViewModel>(OpenPane(server, "serverNodeResultPaneFactory").GetObject("viewModel"));
            Assert.IsType<NotificationListViewModel>(OpenPane(server, "notificationsNodeResultPaneFactory").GetObject("viewModel"));
            Assert.IsType<SettingsPaneViewModel>(OpenPane(server, "settingsNodeResultPaneFactory").GetObject("viewModel"));
            // The root pane is built under the product's context.
            Assert.IsType<RootPaneViewModel>(OpenPane(_productContext, "rootNodeResultPaneFactory").GetObject("viewModel"));
        }

        [Fact]
        public void RootPaneListsTheConnectedServersAndRemovesTheSelectedOne()
        {
            var connections = _productContext.GetObject<ServerConnectionManager>("serverConnectionManager");
            connections.AddConnection(ServerName);
            var pane = OpenPane(_productContext, "rootNodeResultPaneFactory");
            var root = (RootPaneViewModel)pane.GetObject("viewModel");

            // The user selects the connected server (the list ends with the add button).
            root.CurrentServer = root.Servers.OfType<ConnectedServerViewModel>().Single(server => server.ServerName == ServerName);
            root.SelectedServerChangedCommand.Execute(null);
            // The action the actions pane shows for the selected server.
            pane.GetObject<MmcAction>("removeServerAction").Command.Execute(null);

            Assert.Empty(_snapIn.RootNode.Children);
            Assert.Empty(root.Servers.OfType<ConnectedServerViewModel>());
        }

        [Fact]
        public void ServerPaneShowsTheServerAndTheLicenceStatusItsServiceGives()
        {
            var pane = OpenPane(ConnectToService(), "serverNodeResultPaneFactory");
            var server = (ServerPaneViewModel)pane.GetObject("viewModel");

            // What the view does when it is shown.
            pane.GetObject<IPersistenceManager>("persistenceManager").Load();
            server.LoadCommand.Execute(null);

            Assert.Equal(ServerName, server.ServerName);
            // No licence is installed: the licensing engine refuses every key.
            Assert.Equal("Licensing_InvalidityReasonNoLicenseKey", server.InvalidityReasonDescription);
            var stored = (IServerInformationSubset)((IConfigurationManager)_service.ServiceContainer.GetObject("configManager")).Load(typeof(IServerInformationSubset));
            Assert.Equal(FileVersionInfo.GetVersionInfo(typeof(Service.CoProvider).Assembly.Location).FileVersion, server.Version);
            Assert.True(File.Exists(Path.Combine(stored.InstallationPath, "welbebex.exe")));
            Assert.Equal(stored.InstallationPath, server.InstallationPath);
            // The components the service's deployment information gives, by the names the pane's map gives them.
            Assert.Equal(new[] { "Antispam_Component", "Antivirus_Component", "Antivirus_TransportAgent", "Antivirus_VsapiAgent" }, server.InstalledComponentNames);
        }

        [Fact]
        public void NotificationsPaneSavesTheNotificationListOnTheService()
        {
            var pane = OpenPane(ConnectToService(), "notificationsNodeResultPaneFactory");
            var persistence = pane.GetObject<IPersistenceManager>("persistenceManager");
            persistence.Load();
            // The system issues' entry is always listed, last.
            var updateIssues = ((NotificationListViewModel)pane.GetObject("viewModel")).Notifications.Last().ExtendedFlags.First();
            var notify = updateIssues.IsChecked;

            updateIssues.IsChecked = !notify;
            persistence.Save();

            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            Assert.Equal(!notify, ((INotificationListSubset)service.Load(typeof(INotificationListSubset))).SystemNotificationSubset.NotifyAboutUpdateIssues);
            updateIssues.IsChecked = notify;
            persistence.Save();
        }

        /// <summary>
        /// A notification's e-mail test: the service sends a test message with its own e-mail settings,
        /// and the console tells whether it went.
        /// </summary>
        [Fact]
        public void NotificationsPaneEmailTestIsSentByTheService()
        {
            var pane = OpenPane(ConnectToService(), "notificationsNodeResultPaneFactory");
            pane.GetObject<IPersistenceManager>("persistenceManager").Load();
            var systemIssues = ((NotificationListViewModel)pane.GetObject("viewModel")).Notifications.Last();
            systemIssues.SendEmailToAdditionalAddresses = true;
            systemIssues.AdditionalAddresses.Value = "admin@example.com; security@example.com";

            // No Exchange Web Services address is set on the service.
            systemIssues.SendEmailCommand.Execute(null);
            Assert.Equal("Emailing_TrySendTestEmailFailed", _notices.Single());

            using (var mail = new SentMail())
            {
                var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
                var saved = new object[] { service.Load(typeof(IEmailSendingSettingsSubset)), service.Load(typeof(IExchangeAuthenticationSettings)) };
                var subsets = new SubsetTypeManager();
                var emailSending = subsets.CloneObject((IEmailSendingSettingsSubset)saved[0]);
                emailSending.WebServiceAddress = mail.Server.Url;
                var account = subsets.CloneObject((IExchangeAuthenticationSettings)saved[1]);
                account.Login = "sender@example.com";
                account.Password = "password";
                service.Save(emailSending);
                service.Save(account);
                try
                {
                    systemIssues.SendEmailCommand.Execute(null);
                }
                finally
                {
                    saved.ToList().ForEach(service.Save);
                }
                Assert.Equal("Emailing_TrySendTestEmailSuccessfully", _notices.Last());
                Assert.StartsWith("To: admin@example.com, security@example.com\r\nSubject: Service_Watchdog_EmailSendingTestMessageSubject", mail.Single());
            }
        }

        [Fact]
        public void SettingsPaneClearsTheServicesStatistics()
        {
            var pane = OpenPane(ConnectToService(), "settingsNodeResultPaneFactory");
            var container = _service.ServiceContainer;
            IComponentDataSink sink = new ComponentDataSink(
                new StatisticsDataSinkAdapter((StatServerImplementation)container.GetObject("antispamStatisticsServer")), new CurrentTimeProvider());
            sink.PutData(new AntispamStatisticsSchemaItemFactory(Environment.MachineName).CreateAntispamStatisticsSchemaItem(KasStatus.Spam, 1000));
            var dashboard = (IComponentStatisticsFetcher)container.GetObject("antispamStatisticsFetcher");
            Assert.NotEqual(0UL, dashboard.GetDailyStaticstics(1).Single().Statistics.Total);

            // What the clean-up command does once the user confirms.
            ((SettingsPaneViewModel)pane.GetObject("viewModel")).Statistics.ClearStatisticsWithoutConfirmation();

            Assert.Equal(0UL, dashboard.GetDailyStaticstics(1).Single().Statistics.Total);
        }

        [Fact]
        public void SettingsPaneEmailTestIsSentByTheServiceWithTheSettingsGiven()
        {
            var pane = OpenPane(ConnectToService(), "settingsNodeResultPaneFactory");
            pane.GetObject<IPersistenceManager>("persistenceManager").Load();
            var emailSending = ((SettingsPaneViewModel)pane.GetObject("viewModel")).Notification;

            using (var mail = new SentMail())
            {
                // The settings as typed, not yet saved.
                emailSending.WebServiceAddress.Value = mail.Server.Url;
                emailSending.AccountName.Value = "sender@example.com";
                emailSending.PasswordChanged.Execute("password");
                emailSending.EmailAddress.Value = "admin@example.com";
                emailSending.SendEmailCommand.Execute(null);

                Assert.Equal("Emailing_TrySendTestEmailSuccessfully", _notices.Single());
                Assert.StartsWith("To: admin@example.com\r\n", mail.Single());
            }
        }

        [Fact]
        public void SettingsPaneSavesTheLoggingSettingsOnTheService()
        {
            var pane = OpenPane(ConnectToService(), "settingsNodeResultPaneFactory");
            var persistence = pane.GetObject<IPersistenceManager>("persistenceManager");
            persistence.Load();
            var backup = ((SettingsPaneViewModel)pane.GetObject("viewModel")).Logging.Categories.Single(category => category.CategoryDescription == "Logging_Component_Backup");

            backup.Enabled = !backup.Enabled;
            persistence.Save();

            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            Assert.Equal(backup.Enabled, ((ILoggerSettings)service.Load(typeof(ILoggerSettings))).MaximumLoggingEnabledComponents.Contains("Backup"));
            backup.Enabled = !backup.Enabled;
            persistence.Save();
        }

        [Fact]
        public void QuickReportOfTheReportsNodeIsBuiltByTheServiceFromItsStatistics()
        {
            var server = ConnectToService();
            var container = _service.ServiceContainer;
            // The rows the antispam rules write for a scanned message (012 AntispamStatisticsWriter).
            IComponentDataSink sink = new ComponentDataSink(
                new StatisticsDataSinkAdapter((StatServerImplementation)container.GetObject("antispamStatisticsServer")), new CurrentTimeProvider());
            var rows = new AntispamStatisticsSchemaItemFactory(Environment.MachineName);
            sink.PutData(rows.CreateAntispamStatisticsSchemaItem(KasStatus.Spam, 1000));

            // What the quick report page's Generate command asks the server's service for: the standard antispam
            // report of the day, from midnight (UTC) on.
            var generator = OpenPane(server, "reportsNodeResultPaneFactory").GetObject<IReportGenerator>("reportGenerator");
            var failure = Record.Exception(() => generator.Build(new QuickReportSettings
            {
                Name = "Daily", Type = ReportType.Antispam, Detalization = ReportDetalization.Standard, TimeFrameLength = ReportTimeFrameLength.Day,
                TimeFrameStart = DateTime.SpecifyKind(DateTime.UtcNow.Date, DateTimeKind.Utc)
            }));

            // The service's builder stores the report's body in the statistics database (SQL Server), which is not on
            // this host: the console is told so.
            Assert.IsType<SqlException>(failure.GetBaseException());
            // The report itself, as the builder's template makes it from the service's statistics.
            var report = ((IReportTemplate)container.GetObject("antispamStandardReportTemplate"))
                .Build("Daily", DateTime.UtcNow.Date, TimeFrameResolutionDirection.Forward, ReportDetalization.Standard, ReportTimeFrameLength.Day);
            Assert.Matches(@"Antispam_Spam</td>\s*<td>1</td>", report.Body);
        }

        [Fact]
        public void DashboardPaneShowsTheServicesDashboardData()
        {
            // The console's thread: what the dashboard posts there runs when it is posted.
            var consoleThread = new PostedWorkRunner();
            SynchronizationContext.SetSynchronizationContext(consoleThread);
            var pane = OpenPane(ConnectToService(), "dashboardNodeResultPaneFactory");
            var dashboard = (DashboardViewModel)pane.GetObject("viewModel");

            // What the view does when it is shown; the refresh is posted back once the data are fetched.
            dashboard.LoadCommand.Execute(null);

            Assert.True(consoleThread.Ran.Wait(TimeSpan.FromMinutes(1)));
            // No licence is installed: the licensing engine refuses every key.
            Assert.False(dashboard.License.Valid);
            Assert.Equal("Licensing_InvalidityReasonNoLicenseKey", dashboard.License.Status);
            Assert.Equal("Dashboard_AdditionalLicenceNotInstalled", dashboard.License.AdditionalLicenseStatus);
            // The data the pane's view model reads from the service: the components' states (those that cannot be
            // installed on this server are not listed) and the bases' update statuses, which the view model shows with
            // a WPF brush this host cannot load.
            var data = pane.GetObject<IXmlSerializerProvider>("xmlSerializerProvider")
                .Deserialize<DashboardData>(pane.GetObject<IDashboardDataProvider>("dashboardDataProvider").ProvideData());
            var deployment = data.DeploymentDetails;
            Assert.Equal(new[] { deployment.AntispamState, deployment.TransportAntivirusState, deployment.MailboxAntivirusState }
                    .Where(state => state != ProductComponentState.NotInstallable),
                dashboard.ProductComponents.Select(component => component.State));
            Assert.NotEmpty(data.DatabaseUpdateStatuses);
            Assert.All(data.DatabaseUpdateStatuses, status => Assert.False(status.LastUpdateSucceeded));
            Assert.All(data.DatabaseUpdateStatuses, status => Assert.Null(status.DateOfLastUpdate));
        }

        [Fact]
        public void ProtectionPaneSavesTheAntispamSettingsOnTheService()
        {
            var server = ConnectToService();
            var pane = OpenPane(server, "protectionNodeResultPaneFactory");
            // The antispam page's settings (its load and save commands, as the page's view runs them).
            var persistence = new PersistenceManagerCommands(pane.GetObject<IPersistenceManager>("antispamPersistence"));
            var antispam = ((ProtectionPaneViewModel)pane.GetObject("viewModel")).HubProtectionViewModel.AntispamProtectionViewModel;

            persistence.LoadCommand.Execute(null);
            var parsePdf = antispam.ParsePdf;
            antispam.ParsePdf = !parsePdf;
            Assert.True(persistence.SaveCommand.CanExecute(null));
            persistence.SaveCommand.Execute(null);

            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            Assert.Equal(!parsePdf, ((IAntispamGeneralSettings)service.Load(typeof(IAntispamGeneralSettings))).ParsePdf);
            var reopened = OpenPane(server, "protectionNodeResultPaneFactory");
            reopened.GetObject<IPersistenceManager>("antispamPersistence").Load();
            Assert.Equal(!parsePdf, ((ProtectionPaneViewModel)reopened.GetObject("viewModel")).HubProtectionViewModel.AntispamProtectionViewModel.ParsePdf);

            antispam.ParsePdf = parsePdf;
            persistence.SaveCommand.Execute(null);
        }

        /// <summary>
        /// The protection pane's reset of the hub settings, as its command runs once the user confirms: the
        /// service's resetter gives the subsets the defaults built in code (the spam subject prefix) and turns
        /// antispam protection back on.
        /// </summary>
        [Fact]
        public void ProtectionPaneResetsTheHubSettingsToTheServicesDefaults()
        {
            var server = ConnectToService();
            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            var hubSubsets = SubsetsClassifier.GetClassifiedSubsets(ConfigurationArea.HubProtection);
            var saved = hubSubsets.Select(service.Load).ToList();
            // Edited on a copy, as the console's editing does: an unsaved subset is the instantiator's default itself.
            var actions = new SubsetTypeManager().CloneObject((IAntispamActionSettings)service.Load(typeof(IAntispamActionSettings)));
            actions.Spam.SubjectPrefix = "[edited]";
            service.Save(actions);
            try
            {
                Assert.NotNull(OpenPane(server, "protectionNodeResultPaneFactory").GetObject("hubReset"));
                server.GetObject<IProvider>("serviceProvider").GetService<IResetterSubsetToDefaultValues>().ResetSubsetsToDefaultValues(hubSubsets);

                Assert.Equal("[!!Spam]", ((IAntispamActionSettings)service.Load(typeof(IAntispamActionSettings))).Spam.SubjectPrefix);
                Assert.True(((IAntispamGeneralSettings)service.Load(typeof(IAntispamGeneralSettings))).ProtectionEnabled);
            }
            finally
            {
                saved.ForEach(service.Save);
            }
        }

        /// <summary>
        /// The updates pane's antivirus "update now", as its button runs it while the pane is shown: the service's
        /// update task runs until it stops, and without a licence it records the refusal in the antivirus bases'
        /// update status. An update schedule saved from the pane (every minute) is planned by the service's
        /// scheduler, which then runs the task itself.
        /// </summary>
        [Fact]
        public void UpdatesPaneRunsAndSchedulesTheServicesAntivirusUpdateTask()
        {
            var pane = OpenPane(ConnectToService(), "updaterNodeResultPaneFactory");
            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            Func<bool> refusalRecorded = () => ((IAntivirusUpdateStatusSubset)service.Load(typeof(IAntivirusUpdateStatusSubset))).ResultCode == ResultCode.LicenseExpired;
            ServiceSchedulingTests.ClearUpdateResult<IAntivirusUpdateStatusSubset>(service);
            ExecutionState? polled = null;
            pane.GetObject<IAsyncRemoteTaskOperator>("antivirusUpdateAction").TaskStateUpdated += (sender, args) => polled = args.TaskState.ExecutionState;
            pane.GetObject<ControlHost>("mmcControlHost").Show();
            var antivirus = ((UpdatesPaneViewModel)pane.GetObject("viewModel")).AntivirusUpdates;

            antivirus.RunUpdateCommand.Execute(null);

            Assert.True(SpinWait.SpinUntil(refusalRecorded, TimeSpan.FromMinutes(1)));
            polled = null;
            Assert.True(SpinWait.SpinUntil(() => polled == ExecutionState.Stopped, TimeSpan.FromMinutes(1)));

            // The page's settings, loaded and saved as the pane's persistence manager does (it also loads the update
            // status, which the page shows with WPF brushes this host cannot load).
            var settings = pane.GetObject<IConfigurationManager>("configManager");
            var schedule = service.Load(typeof(IAntivirusUpdaterTaskSubset));
            antivirus.Settings = (IAntivirusUpdaterTaskSubset)settings.Load(typeof(IAntivirusUpdaterTaskSubset));
            ServiceSchedulingTests.ClearUpdateResult<IAntivirusUpdateStatusSubset>(service);
            antivirus.ScheduleType = ScheduleTypes.Periodically;
            antivirus.PeriodicalSchedule.PeriodType = PeriodType.Minute;
            antivirus.PeriodicalSchedule.TimesPerPeriod = 1;
            settings.Save(antivirus.Settings);
            try
            {
                Assert.Equal(FrequentScheduleType.Periodical, ((IAntivirusUpdaterTaskSubset)service.Load(typeof(IAntivirusUpdaterTaskSubset))).ScheduleType);
                Assert.True(SpinWait.SpinUntil(refusalRecorded, TimeSpan.FromSeconds(90)));
            }
            finally
            {
                service.Save(schedule);
            }
        }

        /// <summary>
        /// The licensing pane's view models hold WPF values and are not made here; the keys the pane adds go to the
        /// service's licensing, whose engine (the stand-in) declines a made-up key.
        /// </summary>
        [Fact]
        public void LicensingPaneHandsTheKeyToTheServicesLicensing()
        {
            var pane = OpenPane(ConnectToService(), "licensingNodeResultPaneFactory");

            var result = pane.GetObject<ILicensingProvider>("licensingProvider").ChangeActiveKey(new byte[] { 0x4B, 0x45, 0x59 });

            Assert.Equal(LicenseOperationStatus.Declined, result.Status);
        }

        /// <summary>
        /// The backup pane's view model reaches WPF and is not made here; the backup it reads and acts on is the
        /// service's, whose database (SQL Server, not on this host) cannot be reached.
        /// </summary>
        [Fact]
        public void BackupPaneReadsTheServicesBackup()
        {
            var pane = OpenPane(ConnectToService(), "backupNodeResultPaneFactory");
            var service = (IConfigurationManager)_service.ServiceContainer.GetObject("configManager");
            var saved = service.Load(typeof(IBackendDatabaseConfiguration));
            service.Save(BackupTests.UnreachableDatabase());
            try
            {
                var summary = Record.Exception(() => pane.GetObject<IBackupPresentation>("backupPresentation")
                    .GetBriefCollectionSummary(CultureInfo.InvariantCulture.Name, new BackupPropertyCondition[0]));
                var deletion = Record.Exception(() => pane.GetObject<Lanrodex.Ui.Mmc.Backup.Model.BackupConnector>("backupConnector")
                    .GetBackupActionExecuter(ServerName).ExecuteAction("delete backup objects", 1, string.Empty));

                foreach (var failure in new[] { summary, deletion })
                {
                    var error = failure;
                    while (error != null && !(error is SqlException))
                    {
                        error = error.InnerException;
                    }
                    Assert.True(error != null, failure?.ToString());
                }
            }
            finally
            {
                service.Save(saved);
            }
        }

        /// <summary>
        /// A custom filter line of the backup pane offers the conditions of its column's type, and the filter becomes
        /// the backup condition the pane sends.
        /// </summary>
        [Fact]
        public void BackupPaneCustomFilterOffersItsColumnsConditions()
        {
            // The console's thread: the loaded context is posted there.
            SynchronizationContext.SetSynchronizationContext(new PostedWorkRunner());
            var pane = OpenPane(ConnectToService(), "backupNodeResultPaneFactory");
            pane.GetObject<Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils.BackupContextLoader>("contextLoader").Load();
            var context = pane.GetObject<Lanrodex.Ui.Mmc.Backup.Model.BackupPaneModel>("paneModel").FilterEditingContext;

            var line = new Ui.Mmc.Controls.Backup.MVVM.ViewModel.CustomFilterViewModel("Backup_UserFilter", context);
            line.SelectedColumn = context.KnownColumns.Single(column => column.CultureNeutralName == "Verdict");
            Assert.Contains(pane.GetObject<Lanrodex.Ui.Mmc.Backup.FilterEditor.Model.ConditionType>("isOneOf"), line.Condition.AppropriateConditionTypes);
            line.SelectedColumn = context.KnownColumns.Single(column => column.CultureNeutralName == "Subject");
            line.Condition.SelectedConditionType = pane.GetObject<Lanrodex.Ui.Mmc.Backup.FilterEditor.Model.ConditionType>("contains");
            ((Ui.Mmc.Controls.Backup.MVVM.ViewModel.ConditionWithSingleParameterViewModel)line.Condition.ActiveParameters).Value = "offer";

            var condition = pane.GetObject<Lanrodex.Ui.Mmc.Backup.Model.FilteringConditionRepository>("conditionRepository")
                .CreateLogicalConditionFromFilter(line.DescribeSelf());
            Assert.Equal("Subject", condition.PropertyName);
            Assert.Equal(BackupPropertyConditionType.TextSearchCondition, condition.ConditionType);
            Assert.Equal("%offer%", condition.ExactValue);
        }

        /// <summary>
        /// The context of a connected server's node, as the product container's serverNodeFactory builds it,
        /// in a console whose DCOM activation of the service's CoProvider is done in-process.
        /// </summary>
        private IApplicationContext ConnectToService()
        {
            // The service on the server, started as Service.OnStart starts it, with the bases its scanners load (a
            // saved setting is relayed to them).
            ServiceStartTests.CreateBases();
            _service = ServiceStartTests.StartService();

            var resources = _productContext.GetObject<IResourceProvider>("resourceProvider");
            var product = new ParametrizedContextFactory().CreateApplicationContext(_startupContext, "ProductContainer.xml, Ui.Mmc",
                new Dictionary<string, object>
                {
                    { "snapin", _snapIn }, { "productServicesGuard", new SynchronizingGuard() },
                    { "remoteProviderFactory", new DcomRemoteProviderFactory(new InProcessCoProviderActivation(), new EmptyComponentLogger<RemoteProviderEvent>(), resources) }
                });
            return new ParametrizedContextFactory().CreateApplicationContext(product, "ServerNode.xml, Ui.Mmc", "serverName", ServerName);
        }

        /// <summary>
        /// What a node's result-pane factory builds when MMC shows the node, up to the view: the pane's
        /// context (its view, a WPF control, is not made here).
        /// </summary>
        private IApplicationContext OpenPane(IApplicationContext server, string paneFactoryName)
        {
            var paneFactory = server.GetObject<ParametrizedObjectFactory>(paneFactoryName);
            var injected = new Dictionary<string, object> { { "mmcControlHost", new ControlHost() } };
            if (paneFactoryName == "notificationsNodeResultPaneFactory" || paneFactoryName == "settingsNodeResultPaneFactory")
            {
                // The wait dialog and the message boxes of the e-mail tests.
                injected.Add("progressTrackerFacility", new WaitingProgressTrackerFacility());
                injected.Add("userNotifier", new UserNotifierRecorder(_notices));
            }
            if (paneFactoryName == "protectionNodeResultPaneFactory")
            {
                // The pages' WPF views and the antispam page's agreement dialog (a WPF window) are not made here.
                injected.Add("pagePresenter", new PagePresenter());
                injected.Add("cytazoAgreementDialog", new AgreementDialog());
            }
            return new ParametrizedContextFactory().CreateApplicationContext(server, paneFactory.ContainerResource, injected);
        }

        /// <summary>
        /// COM's part: the service's CoProvider class activated on the server, here the one of the service
        /// container this process started.
        /// </summary>
        internal sealed class InProcessCoProviderActivation : IProviderFactory
        {
            public IProvider GetProvider(string serverName)
            {
                return new ComProviderAdapter(new Service.CoProvider());
            }
        }

        /// <summary>
        /// COM's part while the service does not answer: activating its CoProvider fails as for an
        /// unavailable RPC server. Mono has no COM activation of its own, and aborts on one.
        /// </summary>
        internal sealed class UnreachableServer : IProviderFactory
        {
            public IProvider GetProvider(string serverName)
            {
                throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
            }
        }

        /// <summary>
        /// Runs posted work at once; what the work throws (here, the WPF the bases' statuses need) is kept.
        /// </summary>
        private sealed class PostedWorkRunner : SynchronizationContext
        {
            public readonly ManualResetEventSlim Ran = new ManualResetEventSlim();

            public Exception Failure { get; private set; }

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception exception)
                {
                    Failure = exception;
                }
                Ran.Set();
            }
        }

        private sealed class PagePresenter : IViewPresenter
        {
            public void Present(object viewModel)
            {
            }
        }

        private sealed class AgreementDialog : ICytazoAgreementDialog
        {
            public void ShowCytazoAgreement()
            {
            }
        }

        /// <summary>
        /// The view host MMC gives a result pane; navigation selects the node.
        /// </summary>
        private sealed class ControlHost : IMmcControlHost
        {
            public readonly List<ScopeNode> SelectedNodes = new List<ScopeNode>();

            public event Action Showing = delegate { };
            public event Action Hiding = delegate { };
            public event Action Saving = delegate { };
            public event Action Loading = delegate { };
            public event EventHandler Creating = delegate { };
            public event EventHandler Destroying = delegate { };
            public event Action Refreshing = delegate { };

            public ActionsPaneItemCollection ResultPaneActions { get { return null; } }

            public IMmcSelectionData SelectionData { get; } = new SelectionDataRecorder();

            public bool IsModified { get; set; }

            public void SelectNode(ScopeNode scopeNode)
            {
                SelectedNodes.Add(scopeNode);
            }

            public void Show()
            {
                Showing();
            }
        }

        private sealed class SelectionDataRecorder : IMmcSelectionData
        {
            public string DisplayName { get; set; }

            public string Description { get; set; }

            public string HelpTopic { get; set; }

            public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();

            public void Clear()
            {
            }

            public void Update(object selectionObject, SelectionMode selectionMode, IEnumerable<Guid> uniqueNodeTypes, WritableSharedData sharedData)
            {
            }
        }

        private sealed class UserNotifierRecorder : IUserNotifier
        {
            private readonly List<string> _notices;

            public UserNotifierRecorder(List<string> notices)
            {
                _notices = notices;
            }

            public void Notify(Enterprise.Ui.Mmc.NotificationViewModel notification)
            {
                _notices.Add(notification.Text);
            }
        }

        private sealed class ConfirmationRecorder : IConfirmationRequester
        {
            public readonly List<string> Questions = new List<string>();

            public bool Confirm { get; set; }

            public void RequestConfirmation(string question, Action confirmationGrantedContinuation, ConfirmationDefaultMessageBoxButton defaultButton)
            {
                Questions.Add(question);
                if (Confirm)
                {
                    confirmationGrantedContinuation();
                }
            }
        }

        /// <summary>
        /// The console's wait dialog without the dialog: running the tracker waits for its completion.
        /// </summary>
        private sealed class WaitingProgressTrackerFacility : IStoppableProgressTrackerFacility
        {
            public IStoppableProgressTracker CreateProgressTracker(string operationTitle, bool canCancel)
            {
                return new Tracker();
            }

            public void RunProgressTracker(IStoppableProgressTracker progressTracker)
            {
                ((Tracker)progressTracker).Completed.Wait(TimeSpan.FromMinutes(1));
            }

            private sealed class Tracker : IStoppableProgressTracker
            {
                public readonly ManualResetEventSlim Completed = new ManualResetEventSlim();

                public event Action StopRequested = delegate { };

                public bool ShouldStop { get { return false; } }

                public string CurrentStage { get; set; }

                public int TotalWork { get; set; }

                public int WorkProcessed { get; set; }

                public void ReportCompletion()
                {
                    Completed.Set();
                }

                public void Dispose()
                {
                }
            }
        }
    }
}
