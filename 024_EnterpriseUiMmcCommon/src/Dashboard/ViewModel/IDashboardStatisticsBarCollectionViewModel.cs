using System.Collections.Generic;
using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    /// <summary>
    /// The bars of one set of verdict counts and their formatted total.
    /// </summary>
    public interface IDashboardStatisticsBarCollectionViewModel : INotifyPropertyChanged
    {
        IEnumerable<DashboardStatisticsBarViewModel> Items { get; }

        string Total { get; }
    }
}
