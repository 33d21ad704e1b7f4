/*
 * Code-behind of the content greyer view; it only loads its XAML.
 */
using System.Windows.Controls;


namespace Enterprise.Ui.Mmc.Presentation.View
{
  public sealed partial class ContentGreyer
  {
    #region Construction

    public ContentGreyer()
    {
      InitializeComponent();
    }

    #endregion
  }
}
