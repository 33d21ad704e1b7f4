/*
 * Adds an ILogger.Write overload that omits the event identifier and always passes 0.
 */
namespace Enterprise.Common.Logging
{
    public static class LoggerExtensions
    {
        public static void Write(this ILogger logger, string message, EventSeverity eventSeverity, string category)
        {
            Guard.CheckNotNull(logger, "logger");

            logger.Write(message, eventSeverity, category, 0);
        }
    }
}
