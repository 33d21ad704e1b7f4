/*
 * Builds the watchdog's configuration services from two sources. Nine accessors come through the
 * base class's GetSingletonFromSpring helper. The other services are registered with the lite
 * container, and their factories combine those accessors with the logger, event registry and
 * environment objects of the WatchdogContainer. The registered accessors feed one another and end
 * in a ConfigurationUpgrader, which is added to the eager-objects initializer. Because factories
 * are lambdas, each dependency is read when its factory runs, not when it is registered.
 */
using System;
using System.ComponentModel;
using ClusterAwareness.Interfaces;
using Common;
using Common.ActiveDirectoryProviders;
using Common.UserScanExclusion;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Logging;
using Enterprise.Logging.ComponentLogging;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using LiteContainer.Spring;
using Service.Configuration.ConfigurationVersioning;

namespace Renvilia.Containers.Watchdog
{
   

    public class WatchdogConfigurationContainer : SpringAwareLiteContainerBase
    {
        private readonly Func<ConfigurationUpgrader> _configurationUpgrader;
        private readonly Func<ExclusionSettingsUpgrader> _exclusionSettingsUpgrader;
        private readonly Func<SubsetUpgraderBaseParameters> _subsetUpgraderBaseParameters;
        private readonly Func<TimeSpan> _adObjectsCacheInvalidationInterval;
        /// <summary>
        /// This is kept after construction because
        /// CreateGroupExpandedUserScanExclusionsProviderArguments needs its
        /// SchedulerDelayedJobExecuter.
        /// </summary>
        private readonly WatchdogContainer _watchdogContainer;

        public WatchdogConfigurationContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider,
                                              IEagerObjectsInitializer eagerObjectsInitializer, WatchdogContainer watchdogContainer)
            : base(container, applicationContextProvider)
        {
            _watchdogContainer = watchdogContainer;

            // These nine accessors must be assigned before any factory registered below runs,
            // since those factories invoke them.
            subsetTypeManager = GetSingletonFromSpring(() => subsetTypeManager);
            subsetUpdatedEventSource = GetSingletonFromSpring(() => subsetUpdatedEventSource);
            cryptographyCodecProvider = GetSingletonFromSpring(() => cryptographyCodecProvider);
            serverSideSubsetInstantiator = GetSingletonFromSpring(() => serverSideSubsetInstantiator);
            serverSideSubsetStorageFactory = GetSingletonFromSpring(() => serverSideSubsetStorageFactory);
            subsetUpdatedEventRaiser = GetSingletonFromSpring(() => subsetUpdatedEventRaiser);
            xmlSubsetSerializerProvider = GetSingletonFromSpring(() => xmlSubsetSerializerProvider);
            lanrodexVersion = GetSingletonFromSpring(() => lanrodexVersion);
            virtualServerWatcherSecond = GetSingletonFromSpring(() => virtualServerWatcherSecond);

            // This factory calls ConfigurationComponentLogger, which is assigned only further
            // down. The lambda reads the property when invoked, so this works as long as the
            // factory does not run before that assignment.
            ConfigManager = Container.RegisterSingleton(() => ConfigManager,
                    () => new ConfigManager(
                                  ConfigurationComponentLogger(),
                                  cryptographyCodecProvider(),
                                  serverSideSubsetInstantiator(),
                                  xmlSubsetSerializerProvider(),
                                  serverSideSubsetStorageFactory(),
                                  subsetUpdatedEventRaiser(),subsetTypeManager()));

            // Events go to the watchdog's logger and event registry under the component name
            // "Configuration". Every other service here that takes a logger receives the result of
            // this accessor.
            ConfigurationComponentLogger = Container.RegisterSingleton(() => ConfigurationComponentLogger,
                        () => new ComponentLogger<ConfigurationEventType>(watchdogContainer.logger(),
                                                                        watchdogContainer.watchdogLoggingContainer().eventRegistry(),
                                                                        "Configuration"));

            ActiveDirectoryGroupMembersProvider = Container.RegisterSingleton(() => ActiveDirectoryGroupMembersProvider,
                          () => new ActiveDirectoryGroupMembersProvider(ConfigurationComponentLogger()));

            ActiveDirectoryMemberEmailsProvider = Container.RegisterSingleton(() => ActiveDirectoryMemberEmailsProvider,
                        () => new ActiveDirectoryMemberEmailsProvider(ConfigurationComponentLogger()));

            // This factory pairs the subset type manager with the result of
            // watchdogContainer.exchangeServerEnvironment().
            InstalledRoleProvider = Container.RegisterSingleton(() => InstalledRoleProvider,
                            () => new InstalledRoleProvider(subsetTypeManager(),
                                                            watchdogContainer.exchangeServerEnvironment()));

            // This bundles the type manager, ConfigManager and logger for the exclusion settings
            // upgrader. As a private field it is not exposed outside this class.
            _subsetUpgraderBaseParameters = Container.RegisterSingleton(() => _subsetUpgraderBaseParameters,
                                    () => new SubsetUpgraderBaseParameters(subsetTypeManager(),
                                                                           ConfigManager(),
                                                                           ConfigurationComponentLogger()));

            _exclusionSettingsUpgrader = Container.RegisterSingleton(() => _exclusionSettingsUpgrader,
                                          () => new ExclusionSettingsUpgrader(_subsetUpgraderBaseParameters()));


            // The upgrader receives the lanrodex version, the virtual server watcher,
            // ConfigManager, the logger and a one-element array holding only the exclusion
            // settings upgrader. Adding another subset upgrader means extending that array.
            _configurationUpgrader = Container.RegisterSingleton(() => _configurationUpgrader,
                               () => new ConfigurationUpgrader(lanrodexVersion(),
                                                               virtualServerWatcherSecond(),
                                                               ConfigManager(),
                                                               ConfigurationComponentLogger(),
                                                               new[] { _exclusionSettingsUpgrader() }));

            // The interval is one day. It is passed as the last argument of every argument object
            // built by CreateGroupExpandedUserScanExclusionsProviderArguments.
            _adObjectsCacheInvalidationInterval = Container.RegisterSingleton(() => _adObjectsCacheInvalidationInterval,
                                                            () => TimeSpan.FromDays(1));

            // This is added last, after every accessor the upgrader's factory depends on has been
            // assigned. The initializer receives an expression for the field, not a built
            // upgrader.
            eagerObjectsInitializer.Add(() => _configurationUpgrader);
        }

        /// <summary>
        /// Each call builds a new argument object. Only the subset holder varies between calls.
        /// Every other argument comes from the shared accessors of this container or of the
        /// WatchdogContainer.
        /// </summary>
        public GroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset>
            CreateGroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset>(
                PersistedValueHolder<TUserScanExclusionSubset> userScanExclusionSubsetHolder)
            where TUserScanExclusionSubset : class
        {
            return new GroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset>(
                subsetTypeManager(),
                subsetUpdatedEventRaiser(),
                ActiveDirectoryGroupMembersProvider(),
                ActiveDirectoryMemberEmailsProvider(),
                userScanExclusionSubsetHolder,
                _watchdogContainer.SchedulerDelayedJobExecuter(),
                ConfigurationComponentLogger(),
                _adObjectsCacheInvalidationInterval());
        }


        /// <summary>
        /// The setters are private, so only this class assigns these properties. Callers receive
        /// the accessors, and the objects are built only when an accessor is invoked.
        /// </summary>
        public Func<ConfigManager> ConfigManager { get; private set; }
        public Func<IComponentLogger<ConfigurationEventType>> ConfigurationComponentLogger { get; private set; }
        public Func<ActiveDirectoryGroupMembersProvider> ActiveDirectoryGroupMembersProvider { get; private set; }
        public Func<ActiveDirectoryMemberEmailsProvider> ActiveDirectoryMemberEmailsProvider { get; private set; }
        public Func<InstalledRoleProvider> InstalledRoleProvider { get; private set; }

        /// <summary>
        /// These are assigned in the constructor through GetSingletonFromSpring rather than
        /// registered with the lite container like the properties above.
        /// </summary>
        public Func<SubsetTypeManager> subsetTypeManager { get; private set; }
        public Func<ISubsetUpdatedEventSource> subsetUpdatedEventSource { get; private set; }
        public Func<ICryptographyCodecProvider> cryptographyCodecProvider { get; private set; }
        public Func<ISubsetInstantiator> serverSideSubsetInstantiator { get; private set; }
        public Func<ISubsetStorageFactory> serverSideSubsetStorageFactory { get; private set; }
        public Func<ISubsetUpdatedEventRaiser> subsetUpdatedEventRaiser { get; private set; }
        public Func<IXmlSubsetSerializerProvider> xmlSubsetSerializerProvider { get; private set; }
        public Func<Version> lanrodexVersion { get; private set; }
        public Func<IVirtualServerWatcher> virtualServerWatcherSecond { get; private set; }
    }
}
