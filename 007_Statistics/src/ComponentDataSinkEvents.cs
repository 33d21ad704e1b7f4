using Common.Logging;
using Enterprise.Common.Logging;

namespace Statistics
{
    /// <summary>
    /// Component Data Sink events.
    /// </summary>
    public enum ComponentDataSinkEvents
    {
        /// <summary>
        /// One statistics registered. Will bear the name of the statistics.
        /// </summary>
        [EventObjectType(typeof(object)), EventSeverity(EventSeverity.Informational)]
        StatisticsWasRegistered
    }
}
