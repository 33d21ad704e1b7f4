/*
 * Decorates an exception-to-error-view-model handler. It accepts exactly what the wrapped handler
 * accepts. When a second handler can supply suggested user actions for the exception, the result
 * is a copy of the base view model with those actions replaced; otherwise the base result is
 * returned unchanged.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Patterns;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class SuggestedActionSpecifyingErrorProvider : HandlerBase<Exception, ErrorViewModel>
  {
    #region Construction

    public SuggestedActionSpecifyingErrorProvider(IHandler<Exception, ErrorViewModel> baseErrorProvider,
      IHandler<Exception, string> suggestedActionSpecifier)
    {
      AdvancedGuard.CheckValuesNotNull(baseErrorProvider, suggestedActionSpecifier);


      _errorFilter = baseErrorProvider;

      _suggestedActionSpecifier = suggestedActionSpecifier;
    }

    #endregion


    #region Private Methods

    public override bool CanHandle(Exception exception)
    {
      // Acceptance is delegated, so this decorator never widens or narrows the set of exceptions
      // handled.
      return _errorFilter.CanHandle(exception);
    }


    protected override ErrorViewModel GuardedHandle(Exception exception)
    {
      var errorViewModel = _errorFilter.Handle(exception);

      // If no suggestion applies, the base handler's result is returned as it is.
      if (!_suggestedActionSpecifier.CanHandle(exception))
      {
        return errorViewModel;
      }


      // The copy constructor keeps the base fields, and only SuggestedUserActions is overwritten
      // on the new object.
      return new ErrorViewModel(errorViewModel) { SuggestedUserActions = _suggestedActionSpecifier.Handle(exception) };
    }

    #endregion


    #region Private Fields and Constants

    private readonly IHandler<Exception, ErrorViewModel> _errorFilter;

    private readonly IHandler<Exception, string> _suggestedActionSpecifier;

    #endregion
  }
}
