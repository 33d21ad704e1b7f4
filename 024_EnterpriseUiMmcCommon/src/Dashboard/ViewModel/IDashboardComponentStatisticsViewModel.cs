using System.Collections.Generic;
using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    /// <summary>
    /// A component's dashboard chart: its totals, its days and the levels of its scale.
    /// </summary>
    public interface IDashboardComponentStatisticsViewModel : INotifyPropertyChanged
    {
        IDashboardStatisticsBarCollectionViewModel BarCollection { get; }

        string Name { get; }

        IEnumerable<string> AllNames { get; }

        IEnumerable<IDashboardDailyStatisticsViewModel> LastWeekStatistics { get; }

        DashboardDiagramLevelsViewModel DiagramLevels { get; }
    }
}
