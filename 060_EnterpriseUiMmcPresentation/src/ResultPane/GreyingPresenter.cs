/*
 * Wraps any element in a new ContentGreyer whose DataContext is that element, leaving its display
 * to the ContentGreyer XAML.
 */
using System.Windows;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.View;


namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
  public sealed class GreyingPresenter : IUIElementPresenter
  {
    #region Implementation of IUIElementPresenter

    UIElement IUIElementPresenter.PresentUIElement(UIElement uiElement)
    {
      return new ContentGreyer { DataContext = uiElement };
    }

    #endregion
  }
}
