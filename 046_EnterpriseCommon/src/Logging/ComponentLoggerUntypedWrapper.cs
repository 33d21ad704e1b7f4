using System;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Add logging capabilities to component loggers, that does not support typed logging.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ComponentLoggerUntypedWrapper<T> : IComponentLogger<T>, IComponentLogger where T : struct
    {
        readonly IComponentLogger _wrappedLogger;
        /// <summary>
        /// Maps each typed event to a severity for the untyped logger. It is called on every Write,
        /// so it should not throw.
        /// </summary>
        readonly Func<T, EventSeverity> _getEventSeverity;


        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentLoggerUntypedWrapper&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="wrappedLogger">The wrapped logger.</param>
        /// <param name="getEventSeverity">The get event severity.</param>
        public ComponentLoggerUntypedWrapper(IComponentLogger wrappedLogger, Func<T, EventSeverity> getEventSeverity)
        {
            AdvancedGuard.CheckValuesNotNull(wrappedLogger, getEventSeverity);

            _wrappedLogger = wrappedLogger;
            _getEventSeverity = getEventSeverity;
        }

        #region IComponentLogger<T> Members

        /// <summary>
        /// Writes the specified event message.
        /// </summary>
        /// <param name="eventMessage">The event message.</param>
        /// <param name="eventType">The event item to write.</param>
        public void Write(string eventMessage, T eventType)
        {
            // Formats the current culture text as "{event}: {message}"; for example, an event
            // named Started with message "ok" gives "Started: ok".
            _wrappedLogger.Write(_getEventSeverity(eventType), string.Format("{0}: {1}", eventType, eventMessage));
        }
        #endregion

        #region IComponentLogger Members

        /// <summary>
        /// Writes the specified event message with the given severity.
        /// </summary>
        /// <param name="severity">The event severity.</param>
        /// <param name="eventMessage">The event message.</param>
        public void Write(EventSeverity severity, string eventMessage)
        {
            // The untyped path passes straight through, with no event prefix.
            _wrappedLogger.Write(severity, eventMessage);
        }
        #endregion
    }
}
