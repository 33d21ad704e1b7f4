/*
 * Code-behind for the dashboard statistics summary user control; its constructor only loads the
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Common.Dashboard.View
{
    /// <summary>
    /// Interaction logic for DashboardStatisticsSummaryPanel.xaml
    /// </summary>
    public sealed partial class DashboardStatisticsSummary : UserControl
    {
        public DashboardStatisticsSummary()
        {
            InitializeComponent();
        }
    }
}
