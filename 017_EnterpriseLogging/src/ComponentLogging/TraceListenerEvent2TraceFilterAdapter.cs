/*
 * Adapts an id-based event filter to a System.Diagnostics TraceFilter. The decision rests only on
 * the event id, and every other trace argument is ignored.
 */
using System.Diagnostics;
using Enterprise.Common;

namespace Enterprise.Logging.ComponentLogging
{
    public class TraceListenerEvent2TraceFilterAdapter : TraceFilter
    {
        private readonly ITraceListenerEventFilter _eventFilter;

        public TraceListenerEvent2TraceFilterAdapter(ITraceListenerEventFilter eventFilter)
        {
            AdvancedGuard.CheckValuesNotNull(new { eventFilter });

            _eventFilter = eventFilter;
        }

        public override bool ShouldTrace(
            TraceEventCache cache,
            string source,
            TraceEventType eventType,
            int id,
            string formatOrMessage,
            object[] args,
            object data1,
            object[] data)
        {
            return _eventFilter.Allow(id);
        }
    }
}
