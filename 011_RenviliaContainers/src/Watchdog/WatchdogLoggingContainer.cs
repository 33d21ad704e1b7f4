/*
 * Wires the watchdog's logging, e-mail and backup-logging services into a lite container as lazily
 * created singletons, each exposed as a delegate that yields its instance. The constructor first
 * fetches delegates for collaborators kept in Spring. It then registers the configurable logger,
 * the e-mail trace listener and its aggregating wrapper, the raw e-mail sender, the CSV logger
 * container and the backup logging chain, several with persisted settings. Factory lambdas read
 * other members only when invoked, so a registration may depend on a member assigned later in the
 * constructor. The backup logging executer is finally handed to the eager initializer.
 */
using System;
using System.Diagnostics;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using BusinessRules.Scanning.Logging;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Logging;
using Enterprise.Logging.Aggregation;
using Enterprise.Logging.ComponentLogging;
using Enterprise.Logging.CsvFileLogger;
using Enterprise.Logging.TraceListeners;
using LiteContainer.Spring;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using QuarantineBackup.Adapters;
using QuarantineBackup.Adapters.Events;
using Service.Emailing;
using Service.Logging;

namespace Renvilia.Containers.Watchdog
{
    /// <summary>
    /// Every public member is a factory delegate rather than an instance, so callers resolve
    /// services by invoking them.
    /// </summary>
    public class WatchdogLoggingContainer : SpringAwareLiteContainerBase
    {
        #region Fields
        /// <summary>
        /// Aggregating, filtered wrapper around EmailLogTraceListener; ConfigurableLogger receives
        /// it only through an extra lambda, never as an instance.
        /// </summary>
        private readonly Func<TraceListener> _aggregatedEmailLogTraceListener;
        private readonly Func<BackupLoggingExecuter> _backupLoggingExecuter;
        private readonly Func<QuarantineBackupAdaptersEventManager> backupEventsManager;
        private readonly Func<ComponentLogger<BackupLogEventType>> backupLogger;

        /// <summary>
        /// Wraps backupLogger under the name "Backup"; BackupLoggingExecuter receives this wrapper,
        /// not backupLogger itself.
        /// </summary>
        private readonly Func<IComponentLogger<BackupLogEventType>> _reactiveTestsBackupLogger;

        private readonly Func<ReactiveTestsDefaultContainer> reactiveTestsDefaultContainer;
        private readonly Func<TypedMetadataParser> typedMetadataParser;
        #endregion

        #region Ctor
        public WatchdogLoggingContainer(ILiteContainer container,
                                IApplicationContextProvider applicationContextProvider,
                                WatchdogContainer watchdogContainer,
                                IEagerObjectsInitializer eagerObjectsInitializer) : base(container, applicationContextProvider)
        {
            // Each call passes a lambda naming the member being assigned and stores the returned
            // delegate there. All of these must be set before any factory below runs, because
            // those factories invoke them and a null delegate would throw.
            emailSender = GetSingletonFromSpring(() => emailSender); ;
            watchdogRollingFileTraceListener = GetSingletonFromSpring(() => watchdogRollingFileTraceListener);
            watchdogLoggerConfiguration = GetSingletonFromSpring(() => watchdogLoggerConfiguration);
            loggerFactory = GetSingletonFromSpring(() => loggerFactory);
            eventRegistry = GetSingletonFromSpring(() => eventRegistry);
            emergencyLogger = GetSingletonFromSpring(() => emergencyLogger);
            emailSenderLogger = GetSingletonFromSpring(() => emailSenderLogger);
            emailSenderExecuter = GetSingletonFromSpring(() => emailSenderExecuter);
            aggregatedEventLogTraceListener = GetSingletonFromSpring(() => aggregatedEventLogTraceListener);
            backupEventsManager = GetSingletonFromSpring(() => backupEventsManager);
            backupLogger = GetSingletonFromSpring(() => backupLogger);
            typedMetadataParser = GetSingletonFromSpring(() => typedMetadataParser);
            reactiveTestsDefaultContainer = GetSingletonFromSpring(() => reactiveTestsDefaultContainer);

            // The logger gets the event registry's component ids, the configuration, the event-log
            // and rolling-file listeners, the logger factory and the name "Kernel". The e-mail
            // listener is passed as a lambda because _aggregatedEmailLogTraceListener is still
            // null at this point; the field is read only when the logger calls it. Configuration
            // is registered as a persisted property.
            ConfigurableLogger = watchdogContainer.RegisterSingletonWithPersistenceManager<ILogger, ConfigurableLogger>(() => ConfigurableLogger,
                                                          () => new ConfigurableLogger(eventRegistry().GetComponentIds(),
                                                                                       watchdogLoggerConfiguration(),
                                                                                       aggregatedEventLogTraceListener(),
                                                                                       watchdogRollingFileTraceListener(),
                                                                                       () => _aggregatedEmailLogTraceListener(),
                                                                                       loggerFactory(),
                                                                                       "Kernel"),
                                                                                       (configurer, item) => configurer.AddPersistedProperty(() => item.Configuration));

            // The listener sends through emailSender, not RawEmailSender, and reports through a
            // "Kernel" component logger built on emergencyLogger. The subject comes from a
            // localized resource string and each entry is formatted as timestamp, severity,
            // category and message. EmailSendingSettingsSubset is persisted.
            EmailLogTraceListener = watchdogContainer.RegisterSingletonWithPersistenceManager<TraceListener, WatchdogEmailTraceListener>(() => EmailLogTraceListener,
                                                              () => new WatchdogEmailTraceListener(emailSender(),
                                                                                                  new ComponentLogger(emergencyLogger(),
                                                                                                                      eventRegistry(),
                                                                                                                      "Kernel"),
                                                                                                  new TextFormatter(watchdogContainer.commonContainer().resourceProvider().
                                                                                                                        GetString_Logging_EmailTraceListener_MessageSubject()),
                                                                                                  new TextFormatter("{timestamp} {severity} {category}: {message}")),
                                                                                                  (configurer, item) => configurer.AddPersistedProperty(() => item.EmailSendingSettingsSubset));

            // Wraps EmailLogTraceListener with a same-text grouper that is given a 30-minute span,
            // the delayed job executer, the current time provider and a message-only formatter.
            // The filter combines the registry's "emailLog" event filter with a SourceLevels.Error
            // threshold. It is registered without the persistence manager, so none of its state is
            // persisted.
            _aggregatedEmailLogTraceListener = base.Container.RegisterSingleton<TraceListener>(() => _aggregatedEmailLogTraceListener,
                                              () => new TraceListenerAggregatingDecorator(EmailLogTraceListener(),
                                                               new AggregatingSameTextEntriesGrouperFactory(watchdogContainer.commonContainer().delayedJobExecuter(),
                                                                                                            eventRegistry(),
                                                                                                            new TextFormatter("{message}"),
                                                                                                            watchdogContainer.commonContainer().currentTimeProvider(),
                                                                                                            TimeSpan.FromMinutes(30),
                                                                                                            FirstElementAggregationHandling.UseGrouperTime,
                                                                                                            watchdogContainer.commonContainer().resourceProvider())
                                                                                                            )
                                                               { Filter = new EventIdAndSeverityFilter(eventRegistry().GetEventFilter("emailLog"))
                                                                                            {
                                                                                                SeverityThreshold = SourceLevels.Error
                                                                                            }
                                                               }
                                              );

            // Builds the Exchange facade wrapper from its own component logger, job executer,
            // resources and UI culture name. Two properties are persisted, chained on the
            // configurer: the sending settings subset and the authentication settings.
            RawEmailSender = watchdogContainer.RegisterSingletonWithPersistenceManager(() => RawEmailSender,
                                                     () => new ExchangeMailSenderFacadeWrapper(emailSenderLogger(),
                                                                                               emailSenderExecuter(),
                                                                                               watchdogContainer.commonContainer().resourceProvider(),
                                                                                               watchdogContainer.commonContainer().uiCultureName()),
                                                                                               (configurer, item) => configurer.AddPersistedProperty(() => item.EmailSendingSettingsSubset)
                                                                                                                      .AddPersistedProperty(() => item.AuthenticationSettings));

            // Passes this container itself, plus the path resolver, time provider and
            // configuration members without invoking them, so the CSV container gets callable
            // references instead of resolved instances. "MessageProcessing" is the label it is
            // created with.
            CsvFileLoggerContainer = base.Container.RegisterSingleton(() => CsvFileLoggerContainer,
                                                                      () => new CsvFileLoggerContainer<ScanningLoggerMessage>(Container,
                                                                                                                              watchdogContainer.commonContainer().installationPathResolver,
                                                                                                                              watchdogContainer.commonContainer().currentTimeProvider,
                                                                                                                              watchdogContainer.watchdogConfigurationContainer().subsetTypeManager,
                                                                                                                              watchdogContainer.watchdogConfigurationContainer().ConfigManager,
                                                                                                                              watchdogContainer.watchdogConfigurationContainer().subsetUpdatedEventSource,
                                                                                                                              "MessageProcessing"
                                                                                                                          )
                                                                      );

            // Created by the reactive-tests container around the Spring-provided backup logger, so
            // reactiveTestsDefaultContainer and backupLogger must both be resolvable when this
            // first runs.
            _reactiveTestsBackupLogger = base.Container.RegisterSingleton(() => _reactiveTestsBackupLogger,
                                              () => reactiveTestsDefaultContainer().CreateReactiveTestsComponentLogger<BackupLogEventType>("Backup",
                                                                                                                                     backupLogger()));

            // The executer combines backup adapter events, the wrapped backup logger, the typed
            // metadata parser and the resource provider. Invoking it resolves each of those
            // delegates in turn.
            _backupLoggingExecuter = Container.RegisterSingleton(() => _backupLoggingExecuter,
                                                                  () => new BackupLoggingExecuter(backupEventsManager(),
                                                                                        _reactiveTestsBackupLogger(),
                                                                                        typedMetadataParser(),                                                                                                  
                                                                                        watchdogContainer.commonContainer().resourceProvider()));
            
            // The lambda returns the delegate field, not an instance, so the eager initializer
            // decides when the executer is actually built.
            eagerObjectsInitializer.Add(() => _backupLoggingExecuter);

        }

        #endregion

        #region Properties

        /// <summary>
        /// Set only by the constructor via the persistence-managed registration.
        /// </summary>
        public Func<ILogger> ConfigurableLogger
        {
            get;
            private set;
        }

        public Func<TraceListener> EmailLogTraceListener
        {
            get;
            private set;
        }

        /// <summary>
        /// Exchange-backed sender; nothing in this class consumes it, unlike emailSender, which
        /// feeds the e-mail trace listener.
        /// </summary>
        public Func<IEmailSender> RawEmailSender
        {
            get;
            private set;
        }

        /// <summary>
        /// Typed to ScanningLoggerMessage, so the CSV loggers it manages handle only that message
        /// type.
        /// </summary>
        public Func<CsvFileLoggerContainer<ScanningLoggerMessage>> CsvFileLoggerContainer
        {
            get;
            private set;
        }

        /// <summary>
        /// Passed to ConfigurableLogger when that logger is first built.
        /// </summary>
        public Func<LoggerConfiguration> watchdogLoggerConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// Rolling-file listener from Spring, handed to ConfigurableLogger alongside the event-log
        /// listener.
        /// </summary>
        public Func<ConfigurableRollingFileTraceListenerBase> watchdogRollingFileTraceListener
        {
            get;
            private set;
        }

        /// <summary>
        /// Supplied to ConfigurableLogger only; no other factory here uses it.
        /// </summary>
        public Func<ILoggerFactory> loggerFactory
        {
            get;
            private set;
        }

        /// <summary>
        /// Spring-provided sender used by WatchdogEmailTraceListener, distinct from RawEmailSender.
        /// </summary>
        public Func<IEmailSender> emailSender
        {
            get;
            private set;
        }

        /// <summary>
        /// Backs the component logger inside the e-mail trace listener, so that listener does not
        /// report through ConfigurableLogger.
        /// </summary>
        public Func<ILogger> emergencyLogger { get; private set; }
        /// <summary>
        /// Unlike its siblings, this has a public setter. The factories call it each time they run,
        /// so a replacement made before first resolution is the registry they use.
        /// </summary>
        public Func<EventRegistry> eventRegistry { get; set; }
        /// <summary>
        /// Component logger and job executer below are consumed only by the RawEmailSender factory.
        /// </summary>
        private Func<IComponentLogger> emailSenderLogger { get; set; }
        private Func<IJobExecuter> emailSenderExecuter { get; set; }
        /// <summary>
        /// Event-log listener given to ConfigurableLogger together with the rolling-file and e-mail
        /// listeners.
        /// </summary>
        private Func<TraceListener> aggregatedEventLogTraceListener { get; set; }
        #endregion
    }
}
