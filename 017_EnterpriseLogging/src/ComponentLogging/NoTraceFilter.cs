/*
 * Holds a trace filter that passes every event. It also holds grouping settings whose check
 * rejects grouping that is enabled with a zero period.
 */
using System.Diagnostics;

namespace Enterprise.Logging.ComponentLogging
{
    public class NoTraceFilter : TraceFilter
    {
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage, object[] args, object data1, object[] data)
        {
            // Returns true for every source, event type and payload, so it filters nothing.
            return true;
        }
    }

    public class GroupingInfo
    {
        public bool IsGroupingEnabled { get; set; }

        public int GroupPeriodInMinutes { get; set; }

        public void CheckForCorrectness()
        {
            // Only zero is rejected here; a negative period passes, and so does any period when
            // grouping is disabled.
            if (IsGroupingEnabled && GroupPeriodInMinutes == 0)
                throw new System.InvalidOperationException("GroupPeriodInMinutes==0 while IsGroupingEnabled==true");
        }
    }
}
