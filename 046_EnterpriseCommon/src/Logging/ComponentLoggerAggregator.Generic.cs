using System.Collections.Generic;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Component logger that aggregates the bounded collection of component loggers.
    /// </summary>
    /// <typeparam name="T">The type of the event to log</typeparam>
    public class ComponentLoggerAggregator<T> : IComponentLogger<T>, IComponentLogger where T : struct
    {
        /// <summary>
        /// The sequence is stored as given, so it is enumerated again on every write.
        /// </summary>
        readonly IEnumerable<IComponentLogger<T>> _aggregatingLoggers;


        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentLoggerAggregator"/> class.
        /// </summary>
        /// <param name="aggregatingLoggers">The loggers to be aggregated.</param>
        public ComponentLoggerAggregator(IEnumerable<IComponentLogger<T>> aggregatingLoggers)
        {
            _aggregatingLoggers = aggregatingLoggers;
        }

        #region IComponentLogger<T> Members

        /// <summary>
        /// Writes the specified event message.
        /// </summary>
        /// <param name="eventMessage">The event message.</param>
        /// <param name="eventType">The event item to be logged</param>
        public void Write(string eventMessage, T eventType)
        {
            // If one logger throws, the rest in the sequence do not receive the event.
            foreach (var logger in _aggregatingLoggers)
            {
                logger.Write(eventMessage, eventType);
            }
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
            // The cast needs every aggregated logger to also implement IComponentLogger; one that
            // does not throws InvalidCastException.
            foreach (var logger in _aggregatingLoggers)
            {
                ((IComponentLogger)logger).Write(severity, eventMessage);
            }
        }
        #endregion
    }
}
