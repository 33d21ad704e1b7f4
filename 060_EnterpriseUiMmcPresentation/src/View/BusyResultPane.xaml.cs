/*
 * Code-behind of the busy result pane; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
  public sealed partial class BusyResultPane
  {
    #region Construction

    public BusyResultPane()
    {
      InitializeComponent();
    }

    #endregion
  }
}
