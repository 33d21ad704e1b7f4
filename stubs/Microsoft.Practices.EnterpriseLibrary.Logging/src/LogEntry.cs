// Stand-in for Enterprise Library Logging: LogEntry, one message with its categories, severity
// and event id, stamped in UTC when created.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            Message = string.Empty;
            Title = string.Empty;
            Categories = new List<string>();
            Priority = -1;
            Severity = TraceEventType.Information;
            TimeStamp = DateTime.UtcNow;
            Win32ThreadId = AppDomain.GetCurrentThreadId().ToString();
        }

        public LogEntry(string message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this(message, new List<string> { category }, priority, eventId, severity, title, properties)
        {
        }

        public LogEntry(string message, ICollection<string> categories, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this()
        {
            Message = message;
            Categories = categories;
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            ExtendedProperties = properties;
        }

        public string Message { get; set; }

        public ICollection<string> Categories { get; set; }

        public int Priority { get; set; }

        public int EventId { get; set; }

        public TraceEventType Severity { get; set; }

        public string Title { get; set; }

        public IDictionary<string, object> ExtendedProperties { get; set; }

        /// <summary>
        /// When the entry was created, in UTC.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// The id of the thread that created the entry, for the {win32ThreadId} token.
        /// </summary>
        internal string Win32ThreadId { get; private set; }
    }
}
