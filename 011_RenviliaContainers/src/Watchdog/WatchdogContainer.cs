/*
 * Builds the watchdog's object graph on a lite container. The constructor first fills accessors
 * for shared singletons and sibling containers through GetSingletonFromSpring. It then registers
 * its own singletons as factory lambdas and queues two of them with the eager initializer. Next it
 * hands itself to an optional container loader, and last it registers the published-service
 * descriptors. Every dependency is exposed as a Func accessor, and a factory lambda reads other
 * accessors only when it runs, not when it is registered. Sibling containers such as
 * WatchdogDashboardContainer receive this instance and build on its loggers and configuration
 * through CreateComponentLogger and RegisterSingletonWithPersistenceManager.
 */
using System;
using System.Linq.Expressions;
using Common;
using Common.PerformanceCounters;
using Common.Services;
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
using Enterprise.Common.Interop;
using Enterprise.Common.Interop.Interfaces.Win32JobObjects;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.PerformanceCounters;
using Enterprise.Common.Scheduling;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder;
using Enterprise.Configuration.ClientHolder.Interfaces;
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
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Logging;
using Enterprise.Logging.ComponentLogging;
using Enterprise.Notifications.Notifiers;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Configuration;
using Exchange.Scanning.Antispam.Configuration.Contracts;
using Exchange.Scanning.Antispam.Configuration.Contracts.Updates;
using Exchange.Scanning.Antispam.Configuration.Contracts.WhitelistedSenders;
using Renvilia.Containers.Antivirus;
using LiteContainer.Spring;
using Service.Dashboard;
using Service.Scanning.NativeComponents;
using Updater.Controller.ClientHolder;
using Updater.Controller.Contracts;
using Updater.Controller.Contracts.Antispam;
using Updater.Controller.Contracts.General;
using Updater.Tasks.Transmission;
using Common.Dashboard;

namespace Renvilia.Containers.Watchdog
{
    public partial class WatchdogContainer : SpringAwareLiteContainerBase
    {
        /// <summary>
        /// Private accessor for the out-of-memory thrower; within this class it is read only by the
        /// eager initializer registration below.
        /// </summary>
        private readonly Func<IDisposable> _proactiveOutOfMemoryExceptionThrower;

        public WatchdogContainer(ILiteContainer container,
                                 IApplicationContextProvider applicationContextProvider,
                                 IEagerObjectsInitializer eagerObjectsInitializer
            ) : base(container, applicationContextProvider)
        {
            // Each Spring-backed accessor is assigned from a lambda naming that same property; the
            // factories registered later call these accessors, so they are assigned first.
            antivirusScannerFacadeContainer = GetSingletonFromSpring(() => antivirusScannerFacadeContainer);
            antivirusTransportFeatureContainer = GetSingletonFromSpring(() => antivirusTransportFeatureContainer);
            antivirusVsapiFeatureContainer = GetSingletonFromSpring(() => antivirusVsapiFeatureContainer);
            antivirusCommonFeatureContainer = GetSingletonFromSpring(() => antivirusCommonFeatureContainer);

            watchdogConfigurationContainer = GetSingletonFromSpring(() => watchdogConfigurationContainer);
            watchdogDashboardContainer = GetSingletonFromSpring(() => watchdogDashboardContainer);
            watchdogLoggingContainer = GetSingletonFromSpring(() => watchdogLoggingContainer);
            commonContainer = GetSingletonFromSpring(() => commonContainer);
            exchangeServerEnvironment = GetSingletonFromSpring(() => exchangeServerEnvironment);
            licensingProvider = GetSingletonFromSpring(() => licensingProvider);
            kernelLogger = GetSingletonFromSpring(() => kernelLogger);
            generalExecuter = GetSingletonFromSpring(() => generalExecuter);
            eventLogWriter = GetSingletonFromSpring(() => eventLogWriter);
            objectStore = GetSingletonFromSpring(() => objectStore);
            logger = GetSingletonFromSpring(() => logger);
            performanceCountersTicksCountProvider = GetSingletonFromSpring(() => performanceCountersTicksCountProvider);

            // Must be assigned before the publisher's factory runs, because that factory calls
            // WatchdogPipelineEndpointDescriber.Invoke().
            WatchdogPipelineEndpointDescriber = Container.RegisterSingleton(() => new WatchdogPipelineEndpointDescriber());

            // Two-argument form: the first lambda names the target property, the second builds the
            // value.
            LocalServicesPublisher = Container.RegisterSingleton(
                () => LocalServicesPublisher,
                () =>
                {
                    // The publisher is typed on LocalPublishedServiceDescriptor, the same
                    // descriptor type that PublishServices registers; it captures the
                    // constructor's container parameter and the endpoint describer's instance.
                    return new WcfServicesPublisherFromContainer<LocalPublishedServiceDescriptor>(
                        container,
                        WatchdogPipelineEndpointDescriber.Invoke());
                });
            // Queued for eager creation so the publisher is built even if nothing asks for
            // LocalServicesPublisher.
            eagerObjectsInitializer.Add(() => LocalServicesPublisher);

            WatchdogJobObjectProcessRegistrar = container.RegisterSingleton<IJobObjectProcessRegistrar>(() =>
            {
                // The job object is configured to kill its processes when the job is closed;
                // processes registered through WatchdogJobObjectProcessRegistrar therefore share
                // that fate.
                var jobObject = new Win32JobObject();
                jobObject.KillJobProcessesWhenJobClosed();
                return jobObject;
            });

            // Built from the common container's delayed job executer and the kernel logger, both
            // resolved when the factory runs.
            _proactiveOutOfMemoryExceptionThrower = container.RegisterSingleton(
                () => _proactiveOutOfMemoryExceptionThrower,
                () => new Service.PostMortemDebugging.ProactiveOutOfMemoryExceptionThrower(commonContainer.Invoke().delayedJobExecuter.Invoke(), kernelLogger.Invoke())
                );
            // Queued for eager creation, since no other reader of this accessor appears in this
            // class.
            eagerObjectsInitializer.Add(() => _proactiveOutOfMemoryExceptionThrower);

            // A separate DelayedJobExecuter wrapping the general executer, distinct from the
            // common container's delayedJobExecuter used above.
            SchedulerDelayedJobExecuter = Container.RegisterSingleton(() => SchedulerDelayedJobExecuter, () => new DelayedJobExecuter(generalExecuter.Invoke()));

            // Receives an assembly-qualified type name, a no-op component logger, the container
            // and this instance, so a loaded container can read any accessor already assigned
            // here.
            OptionalContainerLoader.Load("Renvilia.Containers.ReactiveTests.Optional.WatchdogReactiveTestsContainer, Renvilia.Containers.ReactiveTests.Optional", new EmptyComponentLogger(), Container, this);

            // Runs last; its factories read commonContainer, which is assigned at the start.
            PublishServices();
        }

        /// <summary>
        /// Creates a new logger on every call, combining the shared logger with the logging
        /// container's event registry under the given component name; T must be a value type.
        /// </summary>
        public IComponentLogger<T> CreateComponentLogger<T>(string componentName) where T : struct
        {
            return new ComponentLogger<T>(logger.Invoke(), watchdogLoggingContainer.Invoke().eventRegistry.Invoke(), componentName);
        }

        /// <summary>
        /// Forwards to ContainerUtilities, passing the configuration container's subset type
        /// manager (for two parameters), config manager and subset-updated event source as lambdas,
        /// so the configuration container is only invoked when the utility calls them.
        /// </summary>
        public Func<TInterface> RegisterSingletonWithPersistenceManager<TInterface, TClass>(
            Expression<Func<Func<TInterface>>> member,
            Func<TClass> createObject,
            Action<IInitializedPersistenceManagerConfigurator, TClass> configurePersistenceManager
            ) where TClass : TInterface
        {
            return
                ContainerUtilities.RegisterSingletonWithPersistenceManager(Container,
                    () => watchdogConfigurationContainer.Invoke().subsetTypeManager.Invoke(),
                    () => watchdogConfigurationContainer.Invoke().subsetTypeManager.Invoke(),
                    () => watchdogConfigurationContainer.Invoke().ConfigManager.Invoke(),
                    () => watchdogConfigurationContainer.Invoke().subsetUpdatedEventSource.Invoke(),
                    member, createObject, configurePersistenceManager);
        }

        /// <summary>
        /// Registers two descriptors, one wrapping the common logger as ILogger and one wrapping
        /// the settings COM transport; the returned accessors are not kept.
        /// </summary>
        private void PublishServices()
        {
            Container.RegisterSingleton(() => new LocalPublishedServiceDescriptor(PublishedService.GenericCreatePublishedService<ILogger>(commonContainer.Invoke().Logger.Invoke())));
            Container.RegisterSingleton(() => new LocalPublishedServiceDescriptor(PublishedService.GenericCreatePublishedService<ISettingsComTransport>(commonContainer.Invoke().settingsComTransport.Invoke())));
        }

        /// <summary>
        /// Typed as object, so callers get only an instance to keep alive, not the publisher's API.
        /// </summary>
        public Func<object> LocalServicesPublisher { get; set; }

        public Func<WatchdogPipelineEndpointDescriber> WatchdogPipelineEndpointDescriber { get; private set; }

        /// <summary>
        /// Setter is public, unlike most accessors here, so another container can replace it.
        /// </summary>
        public Func<IJobObjectProcessRegistrar> WatchdogJobObjectProcessRegistrar { get; set; }
        public Func<DelayedJobExecuter> SchedulerDelayedJobExecuter { get; set; }

        /// <summary>
        /// generalExecuter, kernelLogger and logger also have public setters; the rest below can
        /// only be set inside this class.
        /// </summary>
        public Func<IJobExecuter> generalExecuter { get; set; }
        public Func<IComponentLogger> kernelLogger { get; set; }
        public Func<ILogger> logger { get; set; }
        public Func<IExchangeServerEnvironment> exchangeServerEnvironment { get; private set; }
        public Func<ILicensingProvider> licensingProvider { get; private set; }
        public Func<ILogWriter> eventLogWriter { get; private set; }
        public Func<IObjectStore> objectStore { get; private set; }
        public Func<TicksCountProvider> performanceCountersTicksCountProvider { get; private set; }

        /// <summary>
        /// Accessors for sibling containers; invoking one returns the container instance resolved
        /// from Spring.
        /// </summary>
        public Func<WatchdogLoggingContainer> watchdogLoggingContainer { get; private set; }
        public Func<WatchdogDashboardContainer> watchdogDashboardContainer { get; private set; }
        public Func<WatchdogConfigurationContainer> watchdogConfigurationContainer { get; private set; }
        public Func<AntivirusVsapiFeatureContainer> antivirusVsapiFeatureContainer { get; private set; }
        public Func<AntivirusTransportFeatureContainer> antivirusTransportFeatureContainer { get; private set; }
        public Func<AntivirusScannerFacadeContainer> antivirusScannerFacadeContainer { get; private set; }
        public Func<AntivirusCommonFeatureContainer> antivirusCommonFeatureContainer { get; private set; }
        public Func<CommonContainer> commonContainer { get; private set; }
    }
}
