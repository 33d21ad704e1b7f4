/*
 * Fallback error handler that accepts every exception and maps it to a generic localized message,
 * with the full exception text shown as details.
 */
using System;

using Enterprise.Common;
using Enterprise.Common.Patterns;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Makes error viewModel from exception.
    /// </summary>
    public sealed class DefaultErrorFilter : HandlerBase<Exception, ErrorViewModel>
    {
        private readonly IResourceProvider _resourceProvider;

        public DefaultErrorFilter(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;
        }

        public override bool CanHandle(Exception exception)
        {
            // Accepts any exception, so this handler serves as the catch-all.
            return true;
        }

        protected override ErrorViewModel GuardedHandle(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);

            // Unlike the connection filter, no SuggestedUserActions is set here, so it keeps its
            // default.
            return new ErrorViewModel
                       {
                           Message = EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_GeneralErrorMessage(_resourceProvider),
                           ExceptionDetails = exception.ToString(),
                           ShowExceptionDetails = true
                       };
        }
    }
}
