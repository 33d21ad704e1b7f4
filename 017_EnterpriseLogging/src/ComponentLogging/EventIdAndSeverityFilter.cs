/*
 * Trace filter that first checks the event type against a SourceLevels mask and only then asks the
 * base id-based filter.
 */
using System.Diagnostics;
using Enterprise.Common;

namespace Enterprise.Logging.ComponentLogging
{
    public sealed class EventIdAndSeverityFilter : TraceListenerEvent2TraceFilterAdapter
    {
        public EventIdAndSeverityFilter(ITraceListenerEventFilter baseEventFilter)
            : base(baseEventFilter)
        {
            // All sets every level bit, so by default every event type passes the mask.
            SeverityThreshold = SourceLevels.All;
        }

        public SourceLevels SeverityThreshold { get; set; }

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
            return AllowedByThreshold(eventType) &&
                   base.ShouldTrace(cache, source, eventType, id, formatOrMessage, args, data1, data);
        }

        private bool AllowedByThreshold(TraceEventType eventType)
        {
            // Example: a threshold of SourceLevels.Warning (7) with TraceEventType.Information (8)
            // gives 8 & 7 = 0, so the event is rejected. With TraceEventType.Error (2), 2 & 7 = 2,
            // so it passes.
            return (((int) eventType) & ((int) SeverityThreshold)) != 0;
        }
    }
}
