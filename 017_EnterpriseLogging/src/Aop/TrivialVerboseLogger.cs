/*
 * Verbose logger with no enable switch: each Write builds the message and passes it to the
 * component logger at Verbose severity.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging.Aop
{
    public sealed class TrivialVerboseLogger : IVerboseLogger
    {
        private readonly IComponentLogger _logger;

        public TrivialVerboseLogger(IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);

            _logger = logger;
        }

        public void Write(Func<string> messageCreator)
        {
            AdvancedGuard.CheckValuesNotNull(messageCreator);

            // A null message from the creator is rejected by GetNotNull before it reaches the
            // logger.
            _logger.Write(EventSeverity.Verbose, messageCreator().GetNotNull("messageCreator()"));
        }
    }
}
