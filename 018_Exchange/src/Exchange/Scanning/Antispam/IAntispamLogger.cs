using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides a sink for <em>Anti-Spam engine</em> logging.
    /// </summary>
    public interface IAntispamLogger
    {
        /// <summary>
        /// Writes an antispam log entry.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The log message.</param>
        void Write(LogLevel level, string message);
    }
}
