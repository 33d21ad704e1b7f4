/*
 * Code-behind that only builds this control's XAML-defined content in its constructor, through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Reports.View
{
    public partial class StatisticsSubsetView : UserControl
    {
        public StatisticsSubsetView()
        {
            InitializeComponent();
        }
    }
}
