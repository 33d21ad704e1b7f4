/*
 * Code-behind for a WPF user control; its constructor only loads the control's XAML layout,
 * nothing more.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Protection.View
{
    public partial class TransportAntivirusProtection : UserControl
    {
        public TransportAntivirusProtection()
        {
            InitializeComponent();
        }
    }
}
