/*
 * Code-behind whose constructor only builds the control's XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Reports.View
{
    public partial class ReportsPane : UserControl
    {
        public ReportsPane()
        {
            InitializeComponent();
        }
    }
}
