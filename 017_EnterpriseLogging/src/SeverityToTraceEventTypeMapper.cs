/*
 * Holds a single shared mapper from EventSeverity to TraceEventType, built once by the static
 * constructor before Instance is first read.
 */
using System.Diagnostics;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
    public static class SeverityToTraceEventTypeMapper
    {
        static SeverityToTraceEventTypeMapper()
        {
            // Five pairs are defined; SaveData maps to Verbose and the others map to the trace
            // type of the same name, so a severity outside these five has no mapping here.
            Instance = new OneToOneMapper<EventSeverity, TraceEventType>()
                    .DefineMapping(EventSeverity.Critical, TraceEventType.Critical)
                    .DefineMapping(EventSeverity.Error, TraceEventType.Error)
                    .DefineMapping(EventSeverity.Information, TraceEventType.Information)
                    .DefineMapping(EventSeverity.SaveData, TraceEventType.Verbose)
                    .DefineMapping(EventSeverity.Warning, TraceEventType.Warning);
        }

        public static OneToOneMapper<EventSeverity, TraceEventType> Instance { get; private set; }
    }
}
