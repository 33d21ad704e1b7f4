/*
 * Hands out loggers that discard every event, ignoring the component name and component logger
 * they are given.
 */
using Enterprise.Common.Logging;

namespace Common.Logging
{
    /// <summary>
    /// Default object logger factory: its loggers write nothing.
    /// </summary>
    public sealed class EmptyObjectLoggerFactory : IObjectLoggerFactory
    {
        /// <summary>
        /// Creates a new discarding logger on each call; no argument is checked, so null ones are
        /// accepted.
        /// </summary>
        public IObjectLogger<T> Create<T>(string componentName, IComponentLogger componentLogger) where T : struct
        {
            return new EmptyObjectLogger<T>();
        }

        private sealed class EmptyObjectLogger<T> : IObjectLogger<T>
            where T : struct
        {
            public void Write(T eventType, object eventObject)
            {
            }
        }
    }
}
