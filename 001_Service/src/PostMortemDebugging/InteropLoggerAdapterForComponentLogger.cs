/*
 * Adapts a component logger to the interop logger interface by translating the interop severity to
 * the matching component-logging severity and forwarding the message.
 */
using System;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Logging;
using EventSeverity = Enterprise.Common.Logging.EventSeverity;
using InteropEventSeverity = Enterprise.Common.Interop.Interfaces.EventSeverity;

namespace Service.PostMortemDebugging
{
    public class InteropLoggerAdapterForComponentLogger : IInteropLogger
    {
        private readonly IComponentLogger _componentLogger;

        public InteropLoggerAdapterForComponentLogger(IComponentLogger componentLogger)
        {
            _componentLogger = componentLogger;
        }

        public void Write(InteropEventSeverity severity, string eventMessage)
        {
            _componentLogger.Write(MapInteropSeverityToEnterpriseSeverity(severity), eventMessage);
        }

        private static EventSeverity MapInteropSeverityToEnterpriseSeverity(InteropEventSeverity severity)
        {
            switch (severity)
            {
                case InteropEventSeverity.Critical:
                    return EventSeverity.Critical;
                case InteropEventSeverity.Error:
                    return EventSeverity.Error;
                case InteropEventSeverity.Information:
                    return EventSeverity.Information;
                // Any severity other than critical, error and information throws instead of being
                // logged.
                default:
                    throw new ArgumentOutOfRangeException("severity");
            }
        }
    }
}
