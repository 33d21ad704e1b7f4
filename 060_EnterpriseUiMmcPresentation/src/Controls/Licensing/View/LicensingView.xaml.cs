/*
 * Code-behind for the licensing view; the constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Licensing.View
{
  public sealed partial class LicensingView : UserControl
  {
    public LicensingView()
    {
      InitializeComponent();
    }
  }
}
