using System;

namespace Common.Statistics
{
    /// <summary>
    /// The checks a report request must pass, shared by the console (before asking) and the
    /// service (before building).
    /// </summary>
    public static class ReportGeneratorChecks
    {
        /// <summary>
        /// A period may not start in the future: its start, read as UTC as the report builder
        /// reads it, is at most now.
        /// </summary>
        public static bool IsStartTimeValid(DateTime timeFrameStart)
        {
            return DateTime.SpecifyKind(timeFrameStart, DateTimeKind.Utc) <= DateTime.UtcNow;
        }
    }
}
