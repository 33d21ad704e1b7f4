/*
 * Builds an Enterprise Library LogWriter whose only log source holds one event log trace listener.
 * That listener writes the bare message text, maps categories to codes through the supplied
 * lookup, and is filtered by a severity threshold of Information over an inner filter that accepts
 * every event id.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Enterprise.Logging.ComponentLogging;
using Enterprise.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging
{
    public class EventLogWriter : LogWriter
    {
        public EventLogWriter(string sourceName, string logName, ICategoryCodeLookup categoryCodesLookuper)
                : this(
                new LogSource(
                        string.Empty,
                        new List<TraceListener>
                        {
                                new CategoryEnabledEventLogTraceListener(sourceName, logName, new TextFormatter("{message}"), categoryCodesLookuper)
                                {
                                    Filter = new EventIdAndSeverityFilter(new AllTraceFilter()) { SeverityThreshold = SourceLevels.Information }
                                }
                        },
                        SourceLevels.All,
                        true))
        {
        }

        /// <summary>
        /// Passes no filters and no per-category sources, and puts the single source into two of
        /// the base constructor's source slots.
        /// </summary>
        private EventLogWriter(LogSource logSource) : base(new ILogFilter[0], new LogSource[0], logSource, null, logSource, string.Empty, false, false) { }


        /// <summary>
        /// Accepts every event id, so the severity threshold of the surrounding filter is the only
        /// thing that can reject an entry.
        /// </summary>
        private sealed class AllTraceFilter : ITraceListenerEventFilter
        {
            public bool Allow(int eventId)
            {
                return true;
            }
        }
    }
}
