/*
 * Code-behind for the server connection view; it only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
  public sealed partial class ServerConnectionView : UserControl
  {
    public ServerConnectionView()
    {
      InitializeComponent();
    }
  }
}
