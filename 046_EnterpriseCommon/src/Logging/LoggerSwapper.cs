using System;
using Enterprise.Common.Threading.SynchronizedCollections;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Swapping mechanism for real logging services used in application.
    /// Allows to provide fullblown logging implementation after the logging service instance required
    /// and continue to serve logging functionality for it.
    /// Ensures that since fullblown logging implementation provided the old service provided before will be never used. 
    /// Ensures that logging implementation could be swapped with another one in 1 operation roundtrip (lock-free)
    /// </summary>
    /// <remarks>
    /// This mechanism is required to allow logging in such components as configuration for real logging object cannot be initialized
    /// until logging configuration would be already initialized by Configurator object.
    /// </remarks>
    public class LoggerSwapper : IDisposableLogger
    {
        /// <summary>
        /// The bottom of the stack is always the startup logger, and the top is the one currently
        /// in use. Its depth is 1 before the full logger is set and 2 after.
        /// </summary>
        readonly SynchronizedStack<IDisposableLogger> _loggerStack = new SynchronizedStack<IDisposableLogger>();


        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerSwapper"/> class.
        /// </summary>
        /// <param name="logger">
        /// The logger that will be used within swapping mechanism until the fullblown implementation
        /// would be provided by calling 'FullblownImplementation' method.
        /// </param>
        public LoggerSwapper(IDisposableLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);

            // This pushes the startup logger, which stays at the bottom for the life of the
            // swapper.
            _loggerStack.Push(logger);
        }



        #region IDisposable implementation.

        /// <summary>
        /// Performs end-of-lifecycle processing.
        /// </summary>
        public virtual void Dispose()
        {
            // Assume loggers should be removed if dispose is called.
            if (_loggerStack.Count == 1)
            {
                // The startup logger is never popped, so Write always has a logger to use. It is
                // also not disposed here.
                return;
            }
            // Disposing pops the full logger, and later writes fall back to the startup logger.
            // The popped logger is not disposed.
            _loggerStack.Pop();
        }
        #endregion // IDisposable implementation.




        #region Implementation of ILogger.

        /// <summary>
        /// Write message with the specified event type and category.
        /// </summary>
        /// <param name="message">Message to be written to destination log.</param>
        /// <param name="eventType">Event type.</param>
        /// <param name="category">Event category.</param>
        /// <param name="eventId">Event identifier.</param>
        public virtual void Write(string message, EventSeverity eventType, string category, Int32 eventId)
        {
            // Writes go to whichever logger is on top at that moment. A swap that happens during
            // this call does not affect it.
            _loggerStack.Peek().Write(message, eventType, category, eventId);
        }
        #endregion // Implementation of ILogger.




        #region Public members.

        /// <summary>
        /// Sets fullblown logging implementation mechanism instance.
        /// </summary>
        public virtual void SetFullblownImplementation(IDisposableLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);

            // Only one full logger may be set while the depth is 1. After Dispose pops it, another
            // one can be set.
            if (_loggerStack.Count != 1)
            {
                throw new InvalidOperationException("already provided fullblown implementation");
            }
            _loggerStack.Push(logger);
        }
        #endregion // Public members.

    }
}
