/*
 * Supplies the dashboard's data-provider environment for the watchdog. The constructor resolves
 * three statistics fetchers from Spring. It then registers a DashboardDataProviderEnvironment
 * through the watchdog container's persistence-manager helper. The environment is built from those
 * fetchers together with the watchdog container's Exchange environment, licensing provider, XML
 * serializer provider and resource provider. Seven of its settings and status properties are
 * declared as persisted.
 */
using System;
using System.Linq.Expressions;
using Common;
using Common.Dashboard;
using Common.PerformanceCounters;
using Configuration.SecurityForExchange.Antispam;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.LdapIntegration;
using Configuration.SecurityForExchange.Antispam.Updates;
using Configuration.SecurityForExchange.Antispam.WhitelistedSenders;
using Configuration.SecurityForExchange.Manager;
using Configuration.SecurityForExchange.Scanners;
using Configuration.SecurityForExchange.Scanners.Antivirus.Options;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder;
using Enterprise.Configuration.ContainerExtensions;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.Antispam;
using Enterprise.Configuration.Subsets.Deployment;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Scanning;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.Subsets.Update;
using Enterprise.Configuration.Subsets.Vsapi;
using Enterprise.Configuration.Transport;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Enterprise.LiteContainer;
using Enterprise.Logging;
using Enterprise.Logging.ComponentLogging;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Configuration;
using Exchange.Scanning.Antispam.Configuration.Contracts;
using Exchange.Scanning.Antispam.Configuration.Contracts.Updates;
using Exchange.Scanning.Antispam.Configuration.Contracts.WhitelistedSenders;
using LiteContainer.Spring;
using Service.Dashboard;
using Service.Scanning.NativeComponents;
using Updater.Controller.ClientHolder;
using Updater.Controller.Contracts;
using Updater.Controller.Contracts.Antispam;
using Updater.Controller.Contracts.General;
using Updater.Tasks.Transmission;

namespace Renvilia.Containers.Watchdog
{
    public partial class WatchdogDashboardContainer : SpringAwareLiteContainerBase
    {
        /// <summary>
        /// The fetchers are assigned before the registration because its factory invokes all three.
        /// </summary>
        public WatchdogDashboardContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, WatchdogContainer watchdogContainer) : base(container, applicationContextProvider)
        {
            mailboxAntivirusStatisticsFetcher = GetSingletonFromSpring(() => mailboxAntivirusStatisticsFetcher);
            transportAntivirusStatisticsFetcher = GetSingletonFromSpring(() => transportAntivirusStatisticsFetcher);
            antispamStatisticsFetcher = GetSingletonFromSpring(() => antispamStatisticsFetcher);

            // The factory calls exchangeServerEnvironment.Invoke() twice, once to wrap it in
            // ComponentInstallabilityInfo and once to pass it directly; the configuration lambda
            // chains AddPersistedProperty for DeploymentInformation, VsapiSettings,
            // TransportAntivirusSettings, AntispamGeneralSettings, both update statuses and
            // LicensingSettings.
            DashboardDataProviderEnvironment = watchdogContainer.RegisterSingletonWithPersistenceManager(
                () => DashboardDataProviderEnvironment,
                () => new DashboardDataProviderEnvironment(new ComponentInstallabilityInfo(watchdogContainer.exchangeServerEnvironment.Invoke()), watchdogContainer.exchangeServerEnvironment.Invoke(),
                                                           watchdogContainer.licensingProvider.Invoke(),mailboxAntivirusStatisticsFetcher.Invoke(), transportAntivirusStatisticsFetcher.Invoke(), antispamStatisticsFetcher.Invoke(), watchdogContainer.commonContainer.Invoke().xmlSerializerProvider.Invoke(), watchdogContainer.commonContainer.Invoke().resourceProvider.Invoke()),
                (configurer, item) => configurer
                                          .AddPersistedProperty(() => item.DeploymentInformation)
                                          .AddPersistedProperty(() => item.VsapiSettings)
                                          .AddPersistedProperty(() => item.TransportAntivirusSettings)
                                          .AddPersistedProperty(() => item.AntispamGeneralSettings)
                                          .AddPersistedProperty(() => item.AntivirusUpdateStatus)
                                          .AddPersistedProperty(() => item.AntispamUpdateStatus)
                                          .AddPersistedProperty(() => item.LicensingSettings)
                );

        }

        /// <summary>
        /// Returned by RegisterSingletonWithPersistenceManager, so invoking it yields the
        /// environment registered with its persisted properties.
        /// </summary>
        public Func<DashboardDataProviderEnvironment> DashboardDataProviderEnvironment { get; private set; }


        /// <summary>
        /// The three fetchers share IComponentStatisticsFetcher and are told apart only by which
        /// constructor argument position they fill.
        /// </summary>
        public Func<IComponentStatisticsFetcher> mailboxAntivirusStatisticsFetcher { get; private set; }

        public Func<IComponentStatisticsFetcher> transportAntivirusStatisticsFetcher { get; private set; }

        public Func<IComponentStatisticsFetcher> antispamStatisticsFetcher { get; private set; }
    }
}
