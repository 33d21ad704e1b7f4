// Stand-in for Enterprise Library Logging: LoggingInstrumentationProvider, counts the entries
// trace listeners report as written.
using System.Threading;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Instrumentation
{
    public class LoggingInstrumentationProvider
    {
        private int _traceListenerEntriesWritten;

        public int TraceListenerEntriesWritten
        {
            get { return _traceListenerEntriesWritten; }
        }

        public void FireTraceListenerEntryWrittenEvent()
        {
            Interlocked.Increment(ref _traceListenerEntriesWritten);
        }
    }
}
