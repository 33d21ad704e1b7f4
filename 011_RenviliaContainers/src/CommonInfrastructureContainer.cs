/*
 * Builds a set of shared infrastructure services on a lightweight DI container and exposes each
 * one as a factory delegate. The constructor keeps the logger, component logger and configuration
 * manager delegates that the caller supplies, and registers the rest as singletons. Each
 * registration lambda reaches its dependencies through the other properties. Those lambdas read
 * the properties only when they run, so a factory may use a property that is assigned further down
 * the constructor. RegisterSingletonWithPersistenceManager and CreateComponentLogger let callers
 * build further components on top of these services.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Subsets;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Enterprise.ObjectStore;
using Enterprise.LiteContainer;
using StringResources;
using Enterprise.Logging.ComponentLogging;
using Enterprise.Logging.ComponentLogging.Fakes;
using LogLevel = Exchange.Scanning.Antispam.Interfaces.LogLevel;

namespace Renvilia.Containers
{
    /// <summary>
    /// Container for objects that are in logic area
    /// </summary>
    public class CommonInfrastructureContainer
    {
        /// <summary>
        /// Every property is a delegate with a private setter and is assigned once in the
        /// constructor. Callers invoke the delegate to obtain the service instead of holding the
        /// object itself.
        /// </summary>
        public Func<ILogger> CommonContainerLogger
        { get; private set; }
        public Func<IComponentLogger> ComponentLogger
        { get; private set; }
        public Func<IXmlSubsetSerializerProvider> XmlSubsetSerializerProvider
        { get; private set; }
        public Func<IXmlSerializerProvider> XmlSerializerProvider
        { get; private set; }
        public Func<IEventIdResolverProvider> EventIdResolverProvider
        { get; private set; }

        /// <summary>
        /// Resource provider
        /// </summary>
        public Func<IResourceProvider> ResourceProvider
        { get; private set; }

        /// <summary>
        /// Resource provider factory
        /// </summary>
        public Func<IResourceProviderFactory> ResourceProviderFactory
        { get; private set; }

        public Func<ITimeoutingExecuter> TimeoutingExecuter
        { get; private set; }
        public Func<IPathResolver> DataPathResolver
        { get; private set; }
        public Func<IPathResolver> InstallationPathResolver
        { get; private set; }
        public Func<SubsetUpdatingNotifier> SubsetUpdatingNotifier
        { get; private set; }
        public Func<ISubsetTypeManager> SubsetTypeManager
        { get; private set; }
        public Func<IValidator> Validator
        { get; private set; }
        public Func<IConfigurationManager> ConfigurationManager
        { get; private set; }
        public Func<IJobExecuter> JobExecuter
        { get; private set; }
        public Func<IDelayedJobExecuter> DelayedJobExecuter
        { get; private set; }
        public Func<ICurrentTimeProvider> CurrentTimeProvider
        { get; private set; }

        /// <summary>
        /// Container constructor
        /// </summary>
        /// <param name="container">DI container to register items in</param>
        public CommonInfrastructureContainer(ILiteContainer container
                                            , Func<ILogger> logger
                                            , Func<IComponentLogger> componentLogger
                                            , Func<IConfigurationManager> configurationManager)
        {
            // The container is kept so that RegisterSingletonWithPersistenceManager can add
            // registrations after construction.
            _container = container;

            // These three delegates come from the caller and are stored unchanged, without being
            // registered in the container here.
            CommonContainerLogger = logger;
            ComponentLogger = componentLogger;
            ConfigurationManager = configurationManager;

            // This factory calls SubsetTypeManager() and XmlSerializerProvider(), which are
            // assigned further down. That works because the lambda reads them at resolution time,
            // not at this line.
            XmlSubsetSerializerProvider =
                container.RegisterSingleton(() => XmlSubsetSerializerProvider,
                    () => new XmlSubsetSerializerProvider(SubsetTypeManager(), XmlSerializerProvider()));


            // The stored serializer provider is wrapped by a provider whose name shows nullable
            // type support. Lookups therefore go through that wrapper first.
            XmlSerializerProvider =
                _container.RegisterSingleton(() => XmlSerializerProvider,
                    () => new NullableTypesSupportingXmlSerializersProvider(
                        new StoredXmlSerializersProvider("StoredSerializers")));


            // The resource provider is always built for the fixed culture "en-US" by asking the
            // factory registered just below for one.
            ResourceProvider = _container.RegisterSingleton(() => ResourceProvider,
                                                            () => ResourceProviderFactory().CreateResourceProvider(
                                                                "en-US"));

            // This factory must be resolvable by the time ResourceProvider is first invoked,
            // because ResourceProvider creates its instance through ResourceProviderFactory().
            ResourceProviderFactory = _container.RegisterSingleton(() => ResourceProviderFactory,
                                                                () => new StringResourcesProviderFactory());

            // Event ids for component loggers come from this registration, and
            // CreateComponentLogger reads it on every call.
            EventIdResolverProvider = _container.RegisterSingleton(() => EventIdResolverProvider,
                                                                () => new FakeEventRegistry());

            // The timeouting executer shares the JobExecuter singleton and writes through the
            // component logger that the caller supplied.
            TimeoutingExecuter = container.RegisterSingleton(() => TimeoutingExecuter,
                                                            () =>
                                                            new TimeoutingExecuter(JobExecuter(),
                                                                                   ComponentLogger()));


            // The data folder is read from configuration on first resolution, so
            // ConfigurationManager must be able to load IProductFolders by then; a later
            // configuration change does not move an already created resolver. A relative folder
            // (the default .\data\) lies in the installation folder, as the watchdog resolves it.
            DataPathResolver = container.RegisterSingleton(() => DataPathResolver,
                                                            () =>
                                                            new PathResolver(
                                                                InstallationPathResolver().Resolve(ConfigurationManager().Load<IProductFolders>().
                                                                    DataFolderPath)));

            // This resolver is rooted at the directory of the executing assembly. DataPathResolver
            // resolves its configured folder against this root, so for example a relative data
            // folder ends up under that directory.
            InstallationPathResolver = container.RegisterSingleton(() => InstallationPathResolver,
                                                                    () =>
                                                                    new PathResolver(
                                                                        PathHelper.GetExecutingAssemblyDirectoryFullPath
                                                                            ()));

            // The same notifier is later passed to every component registered through
            // RegisterSingletonWithPersistenceManager.
            SubsetUpdatingNotifier = container.RegisterSingleton(() => SubsetUpdatingNotifier,
                                                                () => new SubsetUpdatingNotifier());


            // The concrete type is registered once, without a member expression, so that it can be
            // exposed under two interfaces below.
            SubsetTypeManagerImplementation = container.RegisterSingleton(() => new SubsetTypeManager());

            // Validator and SubsetTypeManager both call the same registered factory, so the
            // validator and the subset type manager are whatever single object that registration
            // yields.
            Validator = () => SubsetTypeManagerImplementation();
            SubsetTypeManager = () => SubsetTypeManagerImplementation();


            // A thread-pool executer is the one JobExecuter, and both TimeoutingExecuter and
            // DelayedJobExecuter depend on it.
            JobExecuter = container.RegisterSingleton(() => JobExecuter, () => new ThreadPooledJobExecuter());

            // Delayed jobs are handed over to the shared JobExecuter when they run.
            DelayedJobExecuter =
                container.RegisterSingleton(() => DelayedJobExecuter,
                                            () => new DelayedJobExecuter(JobExecuter()));

            // Time is read through this provider and not directly from the clock.
            CurrentTimeProvider = container.RegisterSingleton(() => CurrentTimeProvider,
                                                              () => new CurrentTimeProvider());
        }

        /// <summary>
        /// Registers components that require transformation for interface
        /// </summary>
        public Func<TInterface> RegisterSingletonWithPersistenceManager<TInterface, TClass>(
            System.Linq.Expressions.Expression<Func<Func<TInterface>>> member, Func<TClass> createObject,
            Action<IInitializedPersistenceManagerConfigurator, TClass> configurePersistenceManager)
                where TClass : TInterface
        {
            // The call forwards the container's own subset type manager, validator, configuration
            // manager and notifier. Each persistence-managed component therefore works against the
            // same shared configuration services as the rest of the container.
            return ContainerUtilities.RegisterSingletonWithPersistenceManager(_container, SubsetTypeManager,
                                                                     Validator,
                                                                     ConfigurationManager,
                                                                     () => SubsetUpdatingNotifier(), member,
                                                                     createObject, configurePersistenceManager);
        }

        /// <summary>
        /// Create component logger instance
        /// </summary>
        /// <param name="componentName">Name of component to create logger</param>
        public IComponentLogger CreateComponentLogger(string componentName)
        {
            // A new logger is built on every call rather than cached. It is bound to the caller's
            // logger and to the event id registry, which are both resolved at the moment of the
            // call.
            return new Enterprise.Logging.ComponentLogger<LogLevel>(CommonContainerLogger(), EventIdResolverProvider(), componentName);
        }

        /// <summary>
        /// This is the same container object that the constructor received as container.
        /// </summary>
        private readonly ILiteContainer _container;

        /// <summary>
        /// This holds the concrete registration behind both Validator and SubsetTypeManager, and it
        /// is private so that callers only see the interfaces.
        /// </summary>
        private Func<SubsetTypeManager> SubsetTypeManagerImplementation
        { get; set; }
    }
}
