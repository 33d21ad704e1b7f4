using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    /// <summary>
    /// A component's verdict totals, as the summary panel shows them.
    /// </summary>
    public interface IDashboardStatisticsSummary : INotifyPropertyChanged
    {
        IDashboardStatisticsBarCollectionViewModel BarCollection { get; }

        string Name { get; }

        string TotalCountCaption { get; }

        string Colon { get; }
    }
}
