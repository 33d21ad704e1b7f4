/*
 * Turns a failed server connection exception into an error view model for display. It accepts only
 * ConnectionEstablishFailedException. The result carries a message naming the server, the full
 * exception text as details, and suggested actions that depend on whether the cause was an
 * UnauthorizedAccessException.
 */
using System;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns;
using Enterprise.Common.Services;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class ConnectionEstablishFailedErrorFilter : HandlerBase<Exception, ErrorViewModel>
    {
        private readonly IResourceProvider _resourceProvider;

        public ConnectionEstablishFailedErrorFilter(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;
        }

        public override bool CanHandle(Exception exception)
        {
            return exception is ConnectionEstablishFailedException;
        }

        protected override ErrorViewModel GuardedHandle(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);

            string message;
            string suggestedUserActions;
            // Only the direct inner exception is inspected; an access denial nested deeper gets
            // the generic connection-failed suggestions.
            if (exception.InnerException is UnauthorizedAccessException)
            {
                suggestedUserActions = EnterpriseResourcesStringsResourceProviderHelper.GetString_Error_ConnectionUnauthorizedAccessSuggestedUserActionsMessage(_resourceProvider);
            }
            else
            {
                suggestedUserActions = EnterpriseResourcesStringsResourceProviderHelper.GetString_Error_ConnectionFailedSuggestedUserActionsMessage(_resourceProvider);
            }
            // The cast repeats CanHandle's type test; any other exception type reaching here
            // throws ContractViolationException.
            var connectFailedException = Guard.GetNotNull(exception as ConnectionEstablishFailedException, () => new ContractViolationException("Only ConnectionEstablishFailedException is supported."));
            // The branded message is a format string whose first placeholder receives the server
            // name. It is formatted with the current culture, since no format provider is given.
            message = String.Format(EnterpriseResourcesBrandResourceProviderHelper.GetString_AdminConsole_ConnectionToServerFailedMessage(_resourceProvider), connectFailedException.ServerName);

            return new ErrorViewModel
                       {
                           Message = message,
                           ExceptionDetails = exception.ToString(),
                           ShowExceptionDetails = true,
                           SuggestedUserActions = suggestedUserActions
                       };
        }
    }
}
