// Stand-in for Enterprise Library Logging: FlatFileTraceListener, writes each LogEntry as one
// formatted line to its text writer.
using System.Diagnostics;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public class FlatFileTraceListener : TextWriterTraceListener
    {
        public FlatFileTraceListener(StreamWriter writer)
            : base(writer)
        {
        }

        public ILogFormatter Formatter { get; set; }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (Filter != null && !Filter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null))
            {
                return;
            }

            var logEntry = data as LogEntry;
            if (logEntry == null)
            {
                base.TraceData(eventCache, source, eventType, id, data);
                return;
            }

            // Without a formatter only the message is written.
            WriteLine(Formatter == null ? logEntry.Message : Formatter.Format(logEntry));
        }
    }
}
