/*
 * Verbose logger that asks the enable delegate on each Write and writes at Verbose severity only
 * when it returns true.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging.Aop
{
    public class VerboseLogger : IVerboseLogger
    {
        private readonly Func<bool> _isLoggingEnabled;
        private readonly IComponentLogger _logger;

        public VerboseLogger(Func<bool> isLoggingEnabled, IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(isLoggingEnabled, logger);

            _isLoggingEnabled = isLoggingEnabled;
            _logger = logger;
        }

        public void Write(Func<string> messageCreator)
        {
            AdvancedGuard.CheckValuesNotNull(messageCreator);

            // The message creator runs only when logging is on, so building a costly message is
            // skipped while disabled.
            if (_isLoggingEnabled())
                _logger.Write(EventSeverity.Verbose, messageCreator().GetNotNull("messageCreator()"));
        }
    }
}
