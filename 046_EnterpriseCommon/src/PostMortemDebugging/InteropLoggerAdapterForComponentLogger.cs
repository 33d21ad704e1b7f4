/*
 * Forwards interop log messages to an IComponentLogger and raises each severity one level on the
 * way: interop Error becomes Critical and Warning becomes Error, while Information stays
 * Information. Any other interop severity makes Write throw ArgumentOutOfRangeException before
 * anything is logged.
 */
using System;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Logging;

namespace Enterprise.Common.PostMortemDebugging
{
    public class InteropLoggerAdapterForComponentLogger : IInteropLogger
    {
        private readonly IComponentLogger _componentLogger;

        public InteropLoggerAdapterForComponentLogger(IComponentLogger componentLogger)
        {
            _componentLogger = componentLogger;
        }

        #region IInteropLogger Members

        public void Write(Interop.Interfaces.EventSeverity severity, string eventMessage)
        {
            _componentLogger.Write(MapInteropSeverityToEnterpriseSeverity(severity), eventMessage);
        }

        #endregion

        private static Logging.EventSeverity MapInteropSeverityToEnterpriseSeverity(Interop.Interfaces.EventSeverity severity)
        {
            switch (severity)
            {

                case Interop.Interfaces.EventSeverity.Error:
                    return Logging.EventSeverity.Critical;
                case Interop.Interfaces.EventSeverity.Warning:
                    return Logging.EventSeverity.Error;
                case Interop.Interfaces.EventSeverity.Information:
                    return Logging.EventSeverity.Information;
                default:
                    // Every value not listed above ends up here, including any other members the
                    // interop severity enum may define.
                    throw new ArgumentOutOfRangeException("severity");
            }
        }
    }
}
