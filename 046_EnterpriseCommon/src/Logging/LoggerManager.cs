namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Provides the container for fullblown logging implementation object and performed logging swapping.
    /// Serves as service provider for fullblown logging implementation.
    /// </summary>
    public sealed class LoggerManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerManager"/> class.
        /// </summary>
        /// <param name="loggerSwapper">The instance of stub logger to be swapped with fullblown implementation.</param>
        /// <param name="normalLogger">The instance of fullblown logging implementation.</param>
        public LoggerManager(LoggerSwapper loggerSwapper, IDisposableLogger normalLogger)
        {
            // The work is done in the constructor: building the manager pushes the full logger
            // into the swapper. Building a second manager on the same swapper throws.
            AdvancedGuard.CheckValuesNotNull(loggerSwapper, normalLogger);

            loggerSwapper.SetFullblownImplementation(normalLogger);
        }
    }
}
