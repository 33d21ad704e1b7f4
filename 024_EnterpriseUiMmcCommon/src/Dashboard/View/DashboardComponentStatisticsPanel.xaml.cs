/*
 * Code-behind for a dashboard user control; its constructor only loads the control's XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Common.Dashboard.View
{
    /// <summary>
    /// Interaction logic for DashboardComponentStatisticsPanel.xaml
    /// </summary>
    public partial class DashboardComponentStatisticsPanel : UserControl
    {
        public DashboardComponentStatisticsPanel()
        {
            InitializeComponent();
        }
    }
}
