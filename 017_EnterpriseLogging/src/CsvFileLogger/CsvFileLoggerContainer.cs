/*
 * Registers a CSV logging chain in a lite container as singleton factories: a file logger
 * configuration, a rolling file trace listener, a configurable logger and a CsvDataLogger. Each
 * CSV line flows from CsvDataLogger to the logger's Write, with Information severity and the
 * Kernel category, and from there to the rolling file listener. The listener is given the CSV
 * header object and writes message text only. The listener and logger are registered with a
 * persistence manager that marks their Configuration as a persisted property. The factory lambdas
 * read each other's fields when invoked, and the listener's lambda reads CsvLogger, which is
 * assigned last, so no factory may run before the constructor finishes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Utilities;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Enterprise.Logging.TraceListeners;
using Enterprise.LiteContainer;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.CsvFileLogger
{
    public class CsvFileLoggerContainer<TCsvLogging>
    {
        /// <summary>
        /// This one value serves as the logger's only category, the configuration default and the
        /// category of every CSV write.
        /// </summary>
        private const string DefaultCategory = "Kernel";
        private readonly Func<ILogger> _messageProcessingLogger;
        private readonly Func<LoggerConfiguration> _messageProcessingLoggerConfiguration;
        private readonly Func<ConfigurableIntervalRollingFileTraceListener> _messageProcessingRollingFileTraceListener;
        private readonly ILiteContainer _container;

        private readonly Func<SubsetTypeManager> _typeManager;
        private readonly Func<ConfigManager> _configManager;
        private readonly Func<ISubsetUpdatedEventSource> _subsetUpdatedEventSource;


        public CsvFileLoggerContainer(
                ILiteContainer container,
                Func<PathResolver> pathResolver,
                Func<ICurrentTimeProvider> timeProvider,
                Func<SubsetTypeManager> typeManager,
                Func<ConfigManager> configManager,
                Func<ISubsetUpdatedEventSource> subsetUpdatedEventSource,
                string logFileNamingPattern,
                IEnumerable logHeaders)
        {
            // All arguments are required, including logHeaders; the shorter constructor supplies
            // an empty sequence so callers need not pass one.
            AdvancedGuard.CheckValuesNotNull(container, pathResolver, timeProvider, typeManager, configManager, subsetUpdatedEventSource, logFileNamingPattern, logHeaders);

            _container = container;
            _typeManager = typeManager;
            _configManager = configManager;
            _subsetUpdatedEventSource = subsetUpdatedEventSource;

            // Log files go under the resolved "logs" path, with a .csv extension and autoflush on.
            // MatchPattern appends a wildcard to the naming prefix. NamingPattern appends a date
            // formatted as year, day, then month, exactly as "yyyyddMM" orders it. The file count
            // limit is 100 and archiving is enabled.
            _messageProcessingLoggerConfiguration = container.RegisterSingleton(() => _messageProcessingLoggerConfiguration, () =>
                    new LoggerConfiguration
                    {
                        LogPath = pathResolver().Resolve("logs"),
                        MatchPattern = logFileNamingPattern + "*",
                        NamingPattern = logFileNamingPattern + "{0:yyyyddMM}",
                        LogExtension = ".csv",
                        Autoflush = true,
                        FileCountLimit = 100,
                        ArchiveEnabled = true,
                        DefaultCategory = DefaultCategory,
                    });

            // The "{message}" template makes each entry the bare CSV line, and the header object
            // from CsvLogger is handed to the listener. The last lambda registers the listener's
            // Configuration as a persisted property.
            _messageProcessingRollingFileTraceListener = RegisterSingletonWithPersistenceManager(() => _messageProcessingRollingFileTraceListener,
                    () => new ConfigurableIntervalRollingFileTraceListener(
                            _messageProcessingLoggerConfiguration(),
                            new TextFormatter("{message}"),
                            CsvLogger().Header,
                            timeProvider(),
                            new PathInfoProvider()),
                    (configurer, traceListener) => configurer.AddPersistedProperty(() => traceListener.Configuration));

            // The logger is restricted to the single default category and routes to the rolling
            // file listener built above. Its Configuration is registered as a persisted property
            // in the same way as the listener's.
            _messageProcessingLogger = RegisterSingletonWithPersistenceManager(() => _messageProcessingLogger, () =>
                    new ConfigurableLogger(
                            new[] { DefaultCategory },
                            _messageProcessingLoggerConfiguration(),
                            new NothingDoingTraceListener(),
                            _messageProcessingRollingFileTraceListener(),
                            () => new NothingDoingTraceListener(),
                            loggerFactory: new SyncLoggerFactory(),
                            category: DefaultCategory),
                    (configurer, logger) => configurer.AddPersistedProperty(() => logger.Configuration));

            // Each Write on the resulting CsvDataLogger becomes one Information entry in the
            // default category of the logger registered above.
            CsvLogger = container.RegisterSingleton(() => CsvLogger,
                    () => new CsvDataLogger<TCsvLogging>(message =>
                            _messageProcessingLogger().Write(message, EventSeverity.Information, DefaultCategory), logHeaders));
        }

        /// <summary>
        /// Same wiring with an empty set of log headers, so the header block holds only the sep
        /// hint, the aggregated empty headers and the caption line.
        /// </summary>
        public CsvFileLoggerContainer(
                ILiteContainer container,
                Func<PathResolver> pathResolver,
                Func<ICurrentTimeProvider> timeProvider,
                Func<SubsetTypeManager> typeManager,
                Func<ConfigManager> configManager,
                Func<ISubsetUpdatedEventSource> subsetUpdatedEventSource,
                string logFileNamingPattern)
                : this(container, pathResolver, timeProvider, typeManager, configManager, subsetUpdatedEventSource, logFileNamingPattern, Enumerable.Empty<object>()) { }


        public Func<ICsvDataLogger<TCsvLogging>> CsvLogger { get; private set; }


        /// <summary>
        /// Forwards to ContainerUtilities, wrapping each stored factory in a lambda so it is called
        /// only when the utility needs it; the type manager factory fills two slots.
        /// </summary>
        private Func<TInterface> RegisterSingletonWithPersistenceManager<TInterface, TClass>(Expression<Func<Func<TInterface>>> member, Func<TClass> createObject, Action<IInitializedPersistenceManagerConfigurator, TClass> configurePersistenceManager)
                where TClass : TInterface
        {
            return ContainerUtilities.RegisterSingletonWithPersistenceManager(_container,
                    () => _typeManager(),
                    () => _typeManager(),
                    () => _configManager(),
                    () => _subsetUpdatedEventSource(),
                    member,
                    createObject,
                    configurePersistenceManager);
        }
    }
}
