/*
 * Code-behind of the editing dialog view; SetContent places the given element into the
 * ViewContainer declared in its XAML.
 */
using System.Windows;


namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public sealed partial class EditingDialogView
  {
    #region Construction

    public EditingDialogView()
    {
      InitializeComponent();
    }

    #endregion


    #region Implementation

    public void SetContent(UIElement content)
    {
      ViewContainer.Content = content;
    }

    #endregion
  }
}
