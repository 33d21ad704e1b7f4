// Stand-in for Enterprise Library Logging: LogWriter, passes each entry that gets through the
// filters to the all-events source and to the source of each of its categories; entries no
// category source takes go to the not-processed source, listener failures to the errors source.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriter : IDisposable
    {
        private readonly ILogFilter[] _filters;
        private readonly LogSource _allEventsTraceSource;
        private readonly LogSource _notProcessedTraceSource;
        private readonly LogSource _errorsTraceSource;
        private readonly string _defaultCategory;
        private readonly bool _logWarningsWhenNoCategoriesMatch;

        /// <summary>
        /// tracingEnabled governs activity tracing entries, which nothing here writes.
        /// </summary>
        public LogWriter(ILogFilter[] filters, IDictionary<string, LogSource> traceSources, LogSource allEventsTraceSource,
            LogSource notProcessedTraceSource, LogSource errorsTraceSource, string defaultCategory, bool tracingEnabled,
            bool logWarningsWhenNoCategoriesMatch)
        {
            _filters = filters ?? new ILogFilter[0];
            TraceSources = traceSources ?? new Dictionary<string, LogSource>();
            _allEventsTraceSource = allEventsTraceSource;
            _notProcessedTraceSource = notProcessedTraceSource;
            _errorsTraceSource = errorsTraceSource;
            _defaultCategory = defaultCategory;
            _logWarningsWhenNoCategoriesMatch = logWarningsWhenNoCategoriesMatch;
        }

        public LogWriter(ILogFilter[] filters, IEnumerable<LogSource> traceSources, LogSource allEventsTraceSource,
            LogSource notProcessedTraceSource, LogSource errorsTraceSource, string defaultCategory, bool tracingEnabled,
            bool logWarningsWhenNoCategoriesMatch)
            : this(filters, traceSources.ToDictionary(source => source.Name), allEventsTraceSource, notProcessedTraceSource,
                errorsTraceSource, defaultCategory, tracingEnabled, logWarningsWhenNoCategoriesMatch)
        {
        }

        /// <summary>
        /// The category sources by category name.
        /// </summary>
        public IDictionary<string, LogSource> TraceSources { get; private set; }

        public void Write(LogEntry log)
        {
            // A filter that throws makes Write throw here, whereas the library catches the
            // exception and reports it to the errors source.
            if (!_filters.All(filter => filter.Filter(log)))
            {
                return;
            }

            TraceTo(_allEventsTraceSource, log);

            // An entry without categories goes to the default category.
            IEnumerable<string> categories = log.Categories != null && log.Categories.Count > 0
                ? log.Categories
                : new[] { _defaultCategory };

            var matched = false;
            foreach (string category in categories)
            {
                LogSource source;
                if (category != null && TraceSources.TryGetValue(category, out source))
                {
                    matched = true;
                    TraceTo(source, log);
                }
            }

            if (matched)
            {
                return;
            }

            TraceTo(_notProcessedTraceSource, log);

            if (_logWarningsWhenNoCategoriesMatch)
            {
                ReportError(TraceEventType.Warning,
                    "No category source took the entry; categories: " + string.Join(", ", categories) + ". Entry: " + log.Message);
            }
        }

        public void Dispose()
        {
            var sources = new[] { _allEventsTraceSource, _notProcessedTraceSource, _errorsTraceSource }.Concat(TraceSources.Values);
            foreach (TraceListener listener in sources.Where(source => source != null).SelectMany(source => source.Listeners).Distinct())
            {
                listener.Dispose();
            }
        }

        private void TraceTo(LogSource source, LogEntry log)
        {
            if (source == null)
            {
                return;
            }

            try
            {
                source.TraceData(log);
            }
            catch (Exception x)
            {
                // A failure of the errors source itself is not reported again.
                if (source != _errorsTraceSource)
                {
                    ReportError(TraceEventType.Error, "A trace listener failed to write an entry: " + x + ". Entry: " + log.Message);
                }
            }
        }

        private void ReportError(TraceEventType severity, string message)
        {
            if (_errorsTraceSource == null)
            {
                return;
            }

            try
            {
                _errorsTraceSource.TraceData(new LogEntry(message, _defaultCategory, -1, 0, severity, string.Empty, null));
            }
            catch (Exception)
            {
                // Nowhere is left to report it.
            }
        }
    }
}
