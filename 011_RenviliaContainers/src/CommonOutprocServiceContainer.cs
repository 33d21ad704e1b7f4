/*
 * Wires the logging, remote configuration, watchdog access, crash-dump handling and WCF service
 * publishing of an out-of-process component into a lite container, on top of a shared
 * infrastructure container and an object store container. Each registration stores the delegate
 * the container returns in a property or field, and factories reach one another only through those
 * delegates. So a factory may name a delegate assigned later in the constructor, as long as
 * nothing invokes it before that assignment. The component name passed in names the log files, the
 * log category and the crash dump file. Objects nothing else asks for are handed to the
 * eager-objects initializer, and PublishServices registers WCF publishers the same way.
 */
using System;
using System.Collections.Generic;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Renvilia.ReactiveTests;
using ReactiveTests.Interfaces;
using Enterprise.Common.Services;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Logging.TraceListeners;
using Enterprise.Common.Localizing;


namespace Renvilia.Containers
{
    public class CommonOutprocServiceContainer
    {
        public CommonInfrastructureContainer CommonContainer { get; private set; }
        public ObjectStoreContainer ObjectStoreContainer { get; private set; }

        public Func<IWcfServiceWrapperFactory> WatchdogServiceWrapperFactory { get; private set; }
        public Func<Enterprise.Common.Logging.ILogger> OutprocServiceLogger { get; private set; }
        public Func<Enterprise.Common.Logging.ILogger> WatchdogLogger { get; private set; }
        public Func<Enterprise.Common.Logging.IComponentLogger> OutprocScannerComponentLogger { get; private set; }
        public Func<Enterprise.Configuration.ClientHolder.Interfaces.IConfigurationManager> RemoteConfigurationManager { get; private set; }

        public Func<Enterprise.Logging.LoggerConfiguration> LoggerConfiguration { get; private set; }
        public Func<ConfigurableIntervalRollingFileTraceListener> RollingFileTraceListener { get; private set; }

        /// <summary>
        /// Private, so the rest of the program reaches the crash handling only through the
        /// eager-objects initializer.
        /// </summary>
        private readonly Func<Enterprise.Common.Interop.PostMortemDebugging.CrashDumpCreatingUnhandledExceptionsHandler> _crashDumpCreatingUnhandledExceptionsHandler;
        private readonly Func<Enterprise.Common.Interop.PostMortemDebugging.CrashDumpCreator> _crashDumpCreator;

        public Func<Service.PostMortemDebugging.ProactiveOutOfMemoryExceptionThrower> ProactiveOutOfMemoryExceptionThrower { get; private set; }

        private readonly ILiteContainer _container;
        /// <summary>
        /// Kept so PublishServices can register its publishers after construction.
        /// </summary>
        private readonly IEagerObjectsInitializer _eagerObjectsInitializer;

        public CommonOutprocServiceContainer(
            ILiteContainer container,
            IEagerObjectsInitializer eagerObjectsInitializer,
            string componentName)
        {
            _container = container;
            _eagerObjectsInitializer = eagerObjectsInitializer;
            // The three lambdas read their properties only when called, and those properties are
            // still null here, so CommonContainer must not invoke them before they are assigned
            // further down.
            CommonContainer = new CommonInfrastructureContainer(
                container,
                () => OutprocServiceLogger.Invoke (),
                () => OutprocScannerComponentLogger.Invoke (),
                () => RemoteConfigurationManager.Invoke ());
            ObjectStoreContainer = new ObjectStoreContainer(_container, CommonContainer);
            // The validators and localizers that are handed no provider read the process-wide default.
            new ResourceProviderApplier(CommonContainer.ResourceProvider.Invoke()).SetupResourceProvider();

            // The first lambda hands the registration the property that will hold its own result;
            // every registration below follows this pattern.
            WatchdogServiceWrapperFactory = container.RegisterSingleton<IWcfServiceWrapperFactory>(() => WatchdogServiceWrapperFactory,
                () => new Enterprise.Common.Services.Wcf.WcfServiceWrapperFactory(new Common.WatchdogPipelineEndpointDescriber()));

            // This is the logger CommonContainer's second lambda returns, built by CommonContainer
            // itself for componentName.
            OutprocScannerComponentLogger = container.RegisterSingleton(() => OutprocScannerComponentLogger, () => CommonContainer.CreateComponentLogger(componentName));

           // The factory calls LoggerConfiguration and RollingFileTraceListener, which are
           // assigned below; this works only because the factory runs on first Invoke, not here.
           // The last lambda registers the logger's Configuration as a persisted ILoggerSettings
           // property.
           OutprocServiceLogger = CommonContainer.RegisterSingletonWithPersistenceManager<Enterprise.Common.Logging.ILogger, Enterprise.Logging.ConfigurableLogger>(
                () => OutprocServiceLogger,
                () =>
                {
                    // The names array holds only the component name, which is also passed again as
                    // the last argument.
                    string[] names = { componentName };
                    // Two listener slots get NothingDoingTraceListener instances; file output goes
                    // through the shared RollingFileTraceListener singleton.
                    return new Enterprise.Logging.ConfigurableLogger(names,
                                                                     LoggerConfiguration.Invoke(),
                                                                     new Enterprise.Common.Logging.NothingDoingTraceListener(),
                                                                     RollingFileTraceListener.Invoke(),
                                                                     () => new Enterprise.Common.Logging.NothingDoingTraceListener(),
                                                                     new Enterprise.Logging.SyncLoggerFactory(),
                                                                      componentName);
                },
                (configurer, logger) => configurer.AddPersistedProperty<Enterprise.Configuration.Subsets.Logging.ILoggerSettings>(() => logger.Configuration));

            // The settings transport comes through the watchdog wrapper factory, which must
            // already be assigned; serializer, notifier and type manager come from
            // CommonContainer.
            RemoteConfigurationManager = container.RegisterSingleton(() => RemoteConfigurationManager, () => new Enterprise.Configuration.Storage.RemoteConfigManager(
                    WatchdogServiceWrapperFactory.Invoke().GetWrapper<Enterprise.Configuration.Transport.ISettingsComTransport>().GetService(),
                    CommonContainer.XmlSubsetSerializerProvider.Invoke (),
                    CommonContainer.SubsetUpdatingNotifier.Invoke (),
                    CommonContainer.SubsetTypeManager.Invoke ()));

            // Example: componentName "Scanner" gives MatchPattern "Scanner*" and DefaultCategory
            // "Scanner", and NamingPattern also begins with "Scanner", with at most 100 files
            // under the resolved "logs" directory.
            LoggerConfiguration = container.RegisterSingleton(() => new Enterprise.Logging.LoggerConfiguration
                {
                    LogPath = CommonContainer.InstallationPathResolver.Invoke().Resolve("logs"),
                    MatchPattern = componentName + "*",
                    NamingPattern = componentName + "{0:yyyyddMM}",
                    LogExtension = ".log",
                    Autoflush = true,
                    FileCountLimit = 100,
                    ArchiveEnabled = true,
                    DefaultCategory = componentName
                });

            // Shares the LoggerConfiguration instance with the logger, and persists its own
            // Configuration under the same ILoggerSettings subset type.
            RollingFileTraceListener = CommonContainer.RegisterSingletonWithPersistenceManager(() => RollingFileTraceListener,
                () => new ConfigurableIntervalRollingFileTraceListener(LoggerConfiguration.Invoke(),
                                                                                    new Microsoft.Practices.EnterpriseLibrary.Logging.Formatters.TextFormatter
                                                                                        ("{timestamp} {win32ThreadId} {severity} {category}: {message}"),
                                                                                    string.Empty,
                                                                                    CommonContainer.CurrentTimeProvider.Invoke(),
                                                                                    new Enterprise.Common.PathInfoProvider()),
                (configurer, traceListener) => configurer.AddPersistedProperty<Enterprise.Configuration.Subsets.Logging.ILoggerSettings>(
                                                                                        () => traceListener.Configuration));

            // Separate from OutprocServiceLogger: the WatchdogLogger service is obtained through
            // the watchdog wrapper, like RemoteConfigurationManager.
            WatchdogLogger = container.RegisterSingleton(() => WatchdogLogger,
                 () => WatchdogServiceWrapperFactory.Invoke().GetWrapper<Enterprise.Common.Logging.ILogger>().GetService());

            // Example: componentName "Scanner" resolves "logs\Scanner.dmp" against the
            // installation path, beside the log directory; messages go to
            // CommonContainer.ComponentLogger through the adapter.
            _crashDumpCreator = _container.RegisterSingleton(()=> _crashDumpCreator,()=> new Enterprise.Common.Interop.PostMortemDebugging.CrashDumpCreator(
                    CommonContainer.InstallationPathResolver.Invoke().Resolve(@"logs\" + componentName + ".dmp"),
                    new Service.PostMortemDebugging.InteropLoggerAdapterForComponentLogger(CommonContainer.ComponentLogger.Invoke())));

            // Reuses the crash dump creator singleton; the message text is read from the resource
            // provider installed earlier.
            _crashDumpCreatingUnhandledExceptionsHandler = _container.RegisterSingleton(() => _crashDumpCreatingUnhandledExceptionsHandler,
                () => new Enterprise.Common.Interop.PostMortemDebugging.CrashDumpCreatingUnhandledExceptionsHandler(
                    _crashDumpCreator.Invoke(),
                    new Service.PostMortemDebugging.InteropLoggerAdapterForComponentLogger(CommonContainer.ComponentLogger.Invoke()),
                    Enterprise.Common.Localizing.ResourcesStringsResourceProviderHelper.GetString_Antispam_UnhandledException(CommonContainer.ResourceProvider.Invoke())));

            ProactiveOutOfMemoryExceptionThrower = _container.RegisterSingleton(() => ProactiveOutOfMemoryExceptionThrower,
                () => new Service.PostMortemDebugging.ProactiveOutOfMemoryExceptionThrower(CommonContainer.DelayedJobExecuter.Invoke(),
                                                                                            CommonContainer.ComponentLogger.Invoke()));
            // Nothing in this class invokes the thrower, so adding it here is what gets it created
            // during eager initialization.
            eagerObjectsInitializer.Add(() => ProactiveOutOfMemoryExceptionThrower);

            // Unlike the registrations above, this runs now: the subset notifier is created at
            // once, and the cast throws InvalidCastException if it does not implement
            // IRemoteSubsetUpdatedEventRaiser.
            PublishServices(
                    new[]
                    {
                        PublishedService.GenericCreatePublishedService<Enterprise.Configuration.UpdateNotifications.IRemoteSubsetUpdatedEventRaiser>(
                            (Enterprise.Configuration.UpdateNotifications.IRemoteSubsetUpdatedEventRaiser)CommonContainer.SubsetUpdatingNotifier.Invoke())
                    });
            // No code here invokes the crash handler delegate, so the eager initializer is the
            // only place it gets created.
            eagerObjectsInitializer.Add(() => _crashDumpCreatingUnhandledExceptionsHandler);
        }

        /// <summary>
        /// Each call registers a separate publisher under a fresh GUID key, so calling twice yields
        /// two publishers rather than replacing the first.
        /// </summary>
        public void PublishServices(params PublishedService[] publishedServices)
        {
            var id = Guid.NewGuid().ToString();
            _container.RegisterSingleton(
                id,
                () => new WcfServicesPublisher(
                    publishedServices,
                    Enterprise.Common.Services.ServiceProcessManagement.ServiceProviderFromProcess.CreateEndpointDescriberForProcess(
                        System.Diagnostics.Process.GetCurrentProcess ())));

            // No delegate to the publisher is kept, so it is handed to the eager initializer by
            // its key.
            _eagerObjectsInitializer.Add(id);
        }
    }
}
