/*
 * Writes each exception passed to CanHandle to the component log and then declines it by returning
 * false, so this handler never builds an error view model. GuardedHandle throws
 * NotSupportedException if it is called.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public class LoggingErrorFilter : HandlerBase<Exception, ErrorViewModel>
    {
        private readonly IComponentLogger _logger;

        public LoggingErrorFilter(IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);
            _logger = logger;
        }

        public override bool CanHandle(Exception item)
        {
            _logger.WriteError(item);
            return false;
        }

        protected override ErrorViewModel GuardedHandle(Exception item)
        {
            throw new NotSupportedException();
        }
    }
}
