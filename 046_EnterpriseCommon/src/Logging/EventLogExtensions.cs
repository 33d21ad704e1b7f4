/*
 * Writes a message to a Windows event log after truncating it and mapping its severity to an entry
 * type.
 */
using System;
using System.Diagnostics;

namespace Enterprise.Common.Logging
{
    public static class EventLogExtensions
    {
        private const int MaxMessageLength = 30000;

        public static void WriteMessage(this EventLog eventLog, string message, EventSeverity eventType, short category, int eventId)
        {
            AdvancedGuard.CheckValuesNotNull(eventLog);

            Guard.CheckNotEmpty(message, "message");

            // For example, a 45000-character message is cut to its first 30000 characters.
            eventLog.WriteEntry(
                message.Substring(0, Math.Min(message.Length, MaxMessageLength)),
                eventType.ToEventLogEntryType(),
                eventId,
                category);
        }
    }
}
