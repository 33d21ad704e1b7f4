/*
 * Fallback error handler that accepts every exception and turns it into an error view model. The
 * message says the product is corrupted, the full exception text is shown, and the user is advised
 * to reinstall, with the product name filled into that advice.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns;




namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class StartupErrorFilter : HandlerBase<Exception, ErrorViewModel>
  {
    #region Construction

    public StartupErrorFilter(IResourceProvider resourceProvider)
    {
      AdvancedGuard.CheckValuesNotNull(resourceProvider);

      _resourceProvider = resourceProvider;
    }

    #endregion


    #region Private Methods

    public override bool CanHandle(Exception exception)
    {
      // No exception type is filtered out; every exception is accepted.
      return true;
    }


    protected override ErrorViewModel GuardedHandle(Exception exception)
    {
      AdvancedGuard.CheckValuesNotNull(exception);


      var errorViewModel = new ErrorViewModel
      {
        Message = _resourceProvider.GetString_Error_ProductIsCorrupted(),
        ExceptionDetails = exception.ToString(),
        ShowExceptionDetails = true,
        SuggestedUserActions = string.Format(
          _resourceProvider.GetString_Error_ProductShouldBeReinstalled(),
          _resourceProvider.GetString_Common_ProductName())
      };


      return errorViewModel;
    }

    #endregion


    #region Private Fields and Constants

    private readonly IResourceProvider _resourceProvider;

    #endregion
  }
}
