/*
 * Forwards engine log messages to a component logger and puts LoggingCallbackPrefix in front of
 * each message.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam
{
    public class AntispamLogger
    {
        private readonly IComponentLogger<LogLevel> _logger;

        /// <summary>
        /// If this is null, C# string concatenation treats it as empty, so messages pass through
        /// unchanged.
        /// </summary>
        public string LoggingCallbackPrefix { get; set; }

        public AntispamLogger(IComponentLogger<LogLevel> logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);

            _logger = logger;
        }

        public void Write(LogLevel level, string message)
        {
            _logger.Write(LoggingCallbackPrefix + message, level);
        }
    }
}
