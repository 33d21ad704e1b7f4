/*
 * Decorators that prepend a fixed prefix to every message before passing it to a wrapped component
 * logger. The generic variant also forwards the typed Write overload to the wrapped logger's
 * generic interface, using the same prefixing as the base class.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
    /// <summary>
    /// Wraps existing logger with prefixing all logged messages with the specified prefix
    /// </summary>
    public class PrefixingComponentLogger : IComponentLogger
    {
        private readonly IComponentLogger _baseLogger;
        private readonly string _prefix;

        public PrefixingComponentLogger(IComponentLogger baseLogger, string prefix)
        {
            AdvancedGuard.CheckValuesNotNull(baseLogger, prefix);

            _baseLogger = baseLogger;
            _prefix = prefix;
        }

        public void Write(EventSeverity severity, string eventMessage)
        {
            _baseLogger.Write(severity, _prefix + eventMessage);
        }

        /// <summary>
        /// Exposed to the generic subclass so that both write paths build the prefixed text in the
        /// same way.
        /// </summary>
        protected string GetPrefixedLogMessage(string logMessage)
        {
            return _prefix + logMessage;
        }
    }

    /// <summary>
    /// Wraps existing logger with prefixing all logged messages with the specified prefix
    /// </summary>
    public sealed class PrefixingComponentLogger<T> : PrefixingComponentLogger, IComponentLogger<T> where T : struct
    {
        private readonly IComponentLogger<T> _genericBaseLogger;

        /// <summary>
        /// The same wrapped instance is kept twice: the base class holds it as IComponentLogger and
        /// this field holds it typed, for the overload that takes a T event type.
        /// </summary>
        public PrefixingComponentLogger(IComponentLogger<T> baseLogger, string prefix) : base(baseLogger, prefix)
        {
            _genericBaseLogger = baseLogger;
        }

        /// <summary>
        /// With the prefix "[Net] " and the message "up", the wrapped logger receives "[Net] up"
        /// with the event type unchanged.
        /// </summary>
        public void Write(string eventMessage, T eventType)
        {
            _genericBaseLogger.Write(GetPrefixedLogMessage(eventMessage), eventType);
        }
    }
}
