/*
 * Turns a sequence of dated component statistics into dashboard display data. All days are merged
 * into one aggregated bar collection, each day's verdict total feeds the diagram levels, and each
 * day also gets its own view model, ordered by date. The per-day models take the maximum daily
 * total from DiagramLevels, so DiagramLevels must be built before LastWeekStatistics. The input
 * sequence is read three times, so it must yield the same items on each pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Statistics;
using Enterprise.Statistics.Dashboard;


namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardComponentStatisticsViewModel<TEnum> : IDashboardComponentStatisticsViewModel, IDashboardStatisticsSummary, INotifyPropertyChanged
        where TEnum : struct
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// The event starts with a delegate already attached, so it is not null before anyone
        /// subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = Actions.DoNothing;

        #endregion

        #region Properties

        public IDashboardStatisticsBarCollectionViewModel BarCollection
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public IEnumerable<string> AllNames
        {
            get;
            private set;
        }

        public string TotalCountCaption
        {
            get;
            private set;
        }

        public string Colon
        {
            get;
            private set;
        }

        public IEnumerable<IDashboardDailyStatisticsViewModel> LastWeekStatistics
        {
            get;
            private set;
        }

        public DashboardDiagramLevelsViewModel DiagramLevels
        {
            get;
            private set;
        }

        #endregion

        #region Construction

        public DashboardComponentStatisticsViewModel(
            IEnumerable<DatedComponentStatistics<TEnum>> statisticsCollection,
            IDashboardStatisticsBarParametersDescriber<TEnum> parametersProvider,
            IFormatProvider formatProvider,
            System.Globalization.DateTimeFormatInfo dateTimeFormat,
            string name, IEnumerable<string> allNames,
            string totalCountCaption, string colon)
        {
            // Every day's statistics are combined into a single aggregate; the final argument
            // returns NaN for any input.
            BarCollection = new DashboardStatisticsBarCollectionViewModel<TEnum>(
                ComponentStatistics<TEnum>.CreateAggregatedStatistics(statisticsCollection.Select(item => item.Statistics)),
                parametersProvider, formatProvider, _ => Double.NaN);

            Name = name;
            DiagramLevels = new DashboardDiagramLevelsViewModel(statisticsCollection.Select(item => item.Statistics.VerdictsTotal));
            AllNames = allNames;
            TotalCountCaption = totalCountCaption;
            Colon = colon;
            // Days are sorted by ascending date, and ToList builds the per-day view models once
            // instead of on each enumeration.
            LastWeekStatistics = statisticsCollection.OrderBy(item => item.Date).
                Select(item => new DashboardDailyStatisticsViewModel<TEnum>(item, parametersProvider, formatProvider, DiagramLevels.MaximumDailyTotalRepresentable, dateTimeFormat, totalCountCaption, colon)).
                Cast<IDashboardDailyStatisticsViewModel>().
                ToList();
        }

        #endregion
    }
}
