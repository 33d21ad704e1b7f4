/*
 * Immutable ordering and styling data for one statistics bar: its position among the bars, its
 * display name, and the fill and outline brushes that the bar view model passes through.
 */
using System.Windows.Media;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardStatisticsBarParameters
    {
        public DashboardStatisticsBarParameters(int displayIndex, string name, Brush fill, Brush stroke)
        {
            DisplayIndex = displayIndex;
            Name = name;
            Fill = fill;
            Stroke = stroke;
        }

        public int DisplayIndex { get; private set; }
        public string Name { get; private set; }
        public Brush Fill { get; private set; }
        public Brush Stroke { get; private set; }
    }
}
