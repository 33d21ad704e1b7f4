// Stand-in for Enterprise Library Logging: FormattedTraceListenerBase, a trace listener holding
// the formatter its entries are written with.
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Instrumentation;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public abstract class FormattedTraceListenerBase : TraceListener
    {
        private readonly LoggingInstrumentationProvider _instrumentationProvider = new LoggingInstrumentationProvider();

        protected FormattedTraceListenerBase(ILogFormatter formatter)
        {
            Formatter = formatter;
        }

        public ILogFormatter Formatter { get; set; }

        protected LoggingInstrumentationProvider InstrumentationProvider
        {
            get { return _instrumentationProvider; }
        }
    }
}
