/*
 * Maps EventSeverity values to EventLogEntryType through a fixed lookup table.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Enterprise.Common.Logging
{
    public static class EventSeverityExtensions
    {
        /// <summary>
        /// Critical and Error both become Error, and Verbose folds into Information.
        /// </summary>
        static readonly IDictionary<EventSeverity, EventLogEntryType> SeverityToEntryType =
            new Dictionary<EventSeverity, EventLogEntryType>
            {
                { EventSeverity.Critical, EventLogEntryType.Error },
                { EventSeverity.Error, EventLogEntryType.Error },
                { EventSeverity.Warning, EventLogEntryType.Warning },
                { EventSeverity.Information, EventLogEntryType.Information },
                { EventSeverity.Verbose, EventLogEntryType.Information},
            };

        public static EventLogEntryType ToEventLogEntryType(this EventSeverity eventSeverity)
        {
            // A severity missing from the table throws KeyNotFoundException.
            return SeverityToEntryType[eventSeverity];
        }
    }
}
