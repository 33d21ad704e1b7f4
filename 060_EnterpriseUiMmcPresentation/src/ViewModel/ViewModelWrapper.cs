/*
 * Wraps a view model in a new ViewModelBase. Clone returns a new wrapper around the same inner
 * view model, so each call yields a different outer object.
 */
using Enterprise.Common;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class ViewModelWrapper<T> : ViewModelBase where T : ViewModelBase
  {
    #region Construction

    public ViewModelWrapper(T viewModel)
    {
      ViewModel = viewModel.GetNotNull("viewModel");
    }

    #endregion


    #region Properties

    public T ViewModel { get; private set; }

    #endregion


    #region Implementation

    public ViewModelWrapper<T> Clone()
    {
      return new ViewModelWrapper<T>(ViewModel);
    }

    #endregion
  }
}
