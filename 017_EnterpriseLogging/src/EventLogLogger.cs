/*
 * Writes messages to a Windows event log. Each message is prefixed with the file name of the
 * running program's assembly, and its category name is translated to a numeric code through the
 * supplied lookup.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Logging.TraceListeners;

namespace Enterprise.Logging
{
    /// <summary>
    /// Write log messages to EventLog.
    /// </summary>
    public sealed class EventLogLogger : ILogger
    {
        private readonly EventLog _eventLog;
        private readonly ICategoryCodeLookup _categoryCodesLookuper;

        public EventLogLogger(EventLog eventLog, ICategoryCodeLookup categoryCodesLookuper)
        {
            _eventLog = Guard.GetNotNull(eventLog, "eventLog");
            _categoryCodesLookuper = Guard.GetNotNull(categoryCodesLookuper, "categoryCodesLookuper");
        }

        public void Write(string message, EventSeverity eventType, string category, int eventId)
        {
            AdvancedGuard.CheckValuesNotNull(message, category);

            // GetEntryAssembly can return null, for example when no managed entry point started
            // the process, so the assembly holding this logger is used instead.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetAssembly(GetType());
            // For an entry assembly at C:\bin\App.exe the logged text becomes "App.exe", a
            // newline, then the original message.
            message = Path.GetFileName(assembly.Location) + System.Environment.NewLine + message;
            _eventLog.WriteMessage(message, eventType, _categoryCodesLookuper.GetCategoryCode(category), eventId);
        }
    }
}
