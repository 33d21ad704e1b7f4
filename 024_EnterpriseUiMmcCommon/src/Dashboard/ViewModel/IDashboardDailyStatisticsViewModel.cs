using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    /// <summary>
    /// One day's column of the dashboard chart.
    /// </summary>
    public interface IDashboardDailyStatisticsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Members are read-only here; INotifyPropertyChanged lets bindings follow changes made by
        /// the implementer.
        /// </summary>
        IDashboardStatisticsBarCollectionViewModel BarCollection { get; }

        string TotalCountCaption { get; }

        string Colon { get; }

        bool IsEmpty { get; }

        double SpaceToMaximumDailyTotalHeight { get; }

        string FormattedDate { get; }
    }
}
