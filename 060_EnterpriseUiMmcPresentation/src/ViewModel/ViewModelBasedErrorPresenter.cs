/*
 * Holds the current error view model and replaces it by running each presented exception through
 * an injected handler. Listeners are notified through ErrorViewModelChanged when a different view
 * model is stored.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Patterns;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class ViewModelBasedErrorPresenter : IGeneralErrorPresenter
  {
    #region Construction

    public ViewModelBasedErrorPresenter(IHandler<Exception, ErrorViewModel> errorFilters)
    {
      AdvancedGuard.CheckValuesNotNull(errorFilters);


      _errorFilters = errorFilters;
    }

    #endregion


    #region Implementation of IGeneralErrorPresenter

    public ErrorViewModel ErrorViewModel
    {
      get
      {
        return _errorViewModel;
      }
      private set
      {
        // A reference-equal value is ignored, so listeners are not notified again for the same
        // object.
        if (value == _errorViewModel)
        {
          return;
        }


        // A null value is rejected before the change event fires.
        _errorViewModel = value.GetNotNull("value");

        ErrorViewModelChanged(this, EventArgs.Empty);
      }
    }


    public event EventHandler ErrorViewModelChanged = Enterprise.Common.Actions.DoNothing;

    #endregion


    #region Private Methods

    public void PresentError(Exception exception)
    {
      AdvancedGuard.CheckValuesNotNull(exception);


      // A handler that returns null causes a ContractViolationException instead of storing a null
      // view model.
      ErrorViewModel = _errorFilters.Handle(exception).GetNotNull(() => new ContractViolationException(
        "_errorFilters.Handle() should return a valid ErrorViewModel."));
    }

    #endregion


    #region Private Fields and Constants

    private readonly IHandler<Exception, ErrorViewModel> _errorFilters;

    /// <summary>
    /// Starting with an empty view model means ErrorViewModel is not null before the first error.
    /// </summary>
    private ErrorViewModel _errorViewModel = new ErrorViewModel();

    #endregion
  }
}
