/*
 * Code-behind for a WPF user control; its constructor only loads the control's XAML layout.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Protection.View
{
    public partial class AntispamCytazoUdsSettings : UserControl
    {
        public AntispamCytazoUdsSettings()
        {
            InitializeComponent();
        }
    }
}
