/*
 * Code-behind whose constructor only builds the control's XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Settings.View
{
    public partial class SettingsPane : UserControl
    {
        public SettingsPane()
        {
            InitializeComponent();
        }

    }
}
