/*
 * Code-behind whose constructor only builds the control's XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Server.View
{
    public partial class ServerPane : UserControl
    {
        public ServerPane()
        {
            InitializeComponent();
        }
    }
}
