/*
 * Builds one bar view model per value of TEnum from a component's statistics. Styling comes from
 * the parameters provider and bar heights from the caller's function. The bars are exposed in
 * display order, together with a formatted grand total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enterprise.Statistics.Dashboard;
using Enterprise.Common;
using Enterprise.Common.Helpers.FlaggedEnum;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardStatisticsBarCollectionViewModel<TEnum> 
        : IDashboardStatisticsBarCollectionViewModel
        where TEnum : struct
    {
        public DashboardStatisticsBarCollectionViewModel(
            ComponentStatistics<TEnum> componentStatistics,
            IDashboardStatisticsBarParametersDescriber<TEnum> parametersProvider,
            IFormatProvider formatProvider,
            Func<TEnum, Double> getHeightFunc)
        {
            // Every enum value gets a bar, including values with zero counts; with
            // ParametersProvider, a value never added makes the indexer throw
            // KeyNotFoundException. Sorting by DisplayIndex restores the order in which the values
            // were added, and ToList evaluates the query only once.
            Items = EnumExtensions.GetValues<TEnum>()
                .Select(verdict => new DashboardStatisticsBarViewModel(
                    parametersProvider[verdict],
                    formatProvider,
                    componentStatistics[verdict],
                    componentStatistics.Total,
                    getHeightFunc(verdict)))
                .OrderBy(item => item.DisplayIndex).ToList();
            // N0 formats the total with group separators and no decimals, following the supplied
            // culture.
            Total = componentStatistics.Total.ToString("N0", formatProvider);
        }

        public IEnumerable<DashboardStatisticsBarViewModel> Items
        {
            get;
            private set;
        }

        public string Total
        {
            get;
            private set;
        }

        public event PropertyChangedEventHandler PropertyChanged = Actions.DoNothing;
    }
}
