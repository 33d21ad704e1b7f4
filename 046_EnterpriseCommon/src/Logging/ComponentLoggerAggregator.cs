using System.Collections.Generic;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Component logger that aggregates the bounded collection of component loggers.
    /// </summary>
    public class ComponentLoggerAggregator : IComponentLogger
    {
        readonly IEnumerable<IComponentLogger> _aggregatingLoggers;


        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentLoggerAggregator"/> class.
        /// </summary>
        /// <param name="aggregatingLoggers">The loggers to be aggregated.</param>
        public ComponentLoggerAggregator(IEnumerable<IComponentLogger> aggregatingLoggers)
        {
            // This is not checked for null and not copied, so a lazy sequence is enumerated again
            // on every Write.
            _aggregatingLoggers = aggregatingLoggers;
        }

        #region IComponentLogger Members

        public void Write(EventSeverity severity, string eventMessage)
        {
            // Loggers are called in sequence order. If one throws, the loggers after it are
            // skipped for that message.
            foreach (var logger in _aggregatingLoggers)
            {
                logger.Write(severity, eventMessage);
            }
        }
        #endregion
    }
}
