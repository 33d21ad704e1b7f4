/*
 * Logger whose trace sources are rebuilt each time Configuration is set. The constructor builds an
 * Enterprise Library LogWriter with no filters and an empty trace-source map, then wraps it in a
 * logger from the factory. Setting Configuration creates one LogSource per component id.
 * Components listed in MaximumLoggingEnabledComponents get SourceLevels.All, and the rest get
 * Information, which drops Verbose events. All sources share the event-log and text-file
 * listeners, plus an email listener when SendErrorMessages is set. One lock serializes the rebuild
 * of the writer's sources against every Write, so a write never runs while the sources are being
 * cleared and refilled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Enterprise.Logging
{
    [Concurrent]
    public class ConfigurableLogger : IDisposableLogger
    {
        private const SourceLevels MaximumTrace = SourceLevels.All;
        private const SourceLevels MinimumTrace = SourceLevels.Information;
        private readonly object _lock = new object();
        private readonly IEnumerable<string> _allComponentIds;
        private readonly IDisposableLogger _wrappedLogger;
        private readonly LogWriter _writer;
        private readonly TraceListener _eventLogTraceListener;
        private readonly TraceListener _textFileTraceListener;
        private readonly Func<TraceListener> _getEmailTraceListener;
        private readonly LoggerConfiguration _staticConfiguration;
        private ILoggerSettings _loggerSettings;

        public ConfigurableLogger(
            IEnumerable<string> allComponentIds,
            LoggerConfiguration staticConfiguration,
            TraceListener eventLogTraceListener,
            TraceListener textFileTraceListener,
            Func<TraceListener> getEmailTraceListener,
            ILoggerFactory loggerFactory,
            string category)
        {
            AdvancedGuard.CheckValuesNotNull(new
            {
                allComponentIds,
                staticConfiguration,
                eventLogTraceListener,
                textFileTraceListener,
                getEmailTraceListener,
                loggerFactory,
                category
            });

            _allComponentIds = allComponentIds;
            _staticConfiguration = staticConfiguration;
            _eventLogTraceListener = eventLogTraceListener;
            _textFileTraceListener = textFileTraceListener;
            _getEmailTraceListener = getEmailTraceListener;

            // Trace sources start empty. They are filled only when Configuration is set, and the
            // default category comes from the static configuration.
            _writer = new LogWriter(
                new ILogFilter[0],
                new Dictionary<string, LogSource>(),
                null,
                new LogSource(null),
                new LogSource(null),
                staticConfiguration.DefaultCategory,
                false,
                true);

            _wrappedLogger = loggerFactory.CreateLogger(_writer);
        }

        public void Dispose()
        {
            // The wrapper is disposed before the writer it was built on.
            _wrappedLogger.Dispose();
            _writer.Dispose();
        }

        public ILoggerSettings Configuration
        {
            get
            { 
                return _loggerSettings; 
            }

            set
            {
                // A null value is rejected before any state changes.
                AdvancedGuard.CheckValuesNotNull(new { Configuration = value });

                _loggerSettings = value;
                var listeners = new List<TraceListener> { _eventLogTraceListener, _textFileTraceListener };

                if (value.SendErrorMessages)
                {
                    // The factory is called on every set that enables error messages, so each such
                    // set gets a listener from a new call.
                    listeners.Add(_getEmailTraceListener());
                }

                // This query is deferred. CreateLogSource runs when the query is enumerated inside
                // the lock below, not here.
                var logSources =
                    from category in _allComponentIds
                    select new
                    {
                        TraceSource = CreateLogSource(
                            category,
                            value.MaximumLoggingEnabledComponents.Contains(category)
                                ? MaximumTrace
                                : MinimumTrace,
                            listeners),
                        Category = category
                    };

                // The clear and the refill happen under the same lock that Write takes, so writers
                // see either the old set of sources or the complete new one.
                lock (_lock)
                {
                    _writer.TraceSources.Clear();
                    foreach (var logSource in logSources)
                    {
                        _writer.TraceSources.Add(logSource.Category, logSource.TraceSource);
                    }
                }
            }
        }
        
        void ILogger.Write(string message, EventSeverity eventType, string category, int eventId)
        {
            // Held for the whole wrapped write, so writes are serialized with each other as well
            // as with reconfiguration.
            lock (_lock)
            {
                _wrappedLogger.Write(message, eventType, category, eventId);
            }
        }

        private LogSource CreateLogSource(string categoryName, SourceLevels traceLevels, IEnumerable<TraceListener> traceListeners)
        {
            // Each source gets its own copy of the listener list. Autoflush comes from the static
            // configuration.
            return new LogSource(
                categoryName,
                traceListeners.ToList(),
                traceLevels,
                _staticConfiguration.Autoflush);
        }
    }
}
