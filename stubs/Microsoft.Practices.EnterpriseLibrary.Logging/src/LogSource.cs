// Stand-in for Enterprise Library Logging: LogSource, a named set of trace listeners that take
// the entries whose severity its level lets through.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogSource
    {
        private readonly List<TraceListener> _listeners;
        private readonly SourceLevels _level;
        private readonly bool _autoFlush;

        public LogSource(string name)
            : this(name, new List<TraceListener>(), SourceLevels.All, true)
        {
        }

        public LogSource(string name, List<TraceListener> listeners, SourceLevels level, bool autoFlush)
        {
            Name = name;
            _listeners = listeners;
            _level = level;
            _autoFlush = autoFlush;
        }

        /// <summary>
        /// Name and Listeners are internal in this stub, while Enterprise Library makes both
        /// public.
        /// </summary>
        internal string Name { get; private set; }

        internal IEnumerable<TraceListener> Listeners
        {
            get { return _listeners; }
        }

        /// <summary>
        /// Hands the entry to every listener when the source level lets its severity through.
        /// </summary>
        internal void TraceData(LogEntry logEntry)
        {
            if (((int)_level & (int)logEntry.Severity) == 0)
            {
                return;
            }

            var eventCache = new TraceEventCache();
            foreach (TraceListener listener in _listeners)
            {
                if (listener.IsThreadSafe)
                {
                    TraceData(listener, eventCache, logEntry);
                }
                else
                {
                    lock (listener)
                    {
                        TraceData(listener, eventCache, logEntry);
                    }
                }
            }
        }

        private void TraceData(TraceListener listener, TraceEventCache eventCache, LogEntry logEntry)
        {
            listener.TraceData(eventCache, Name, logEntry.Severity, logEntry.EventId, logEntry);
            if (_autoFlush)
            {
                listener.Flush();
            }
        }
    }
}
