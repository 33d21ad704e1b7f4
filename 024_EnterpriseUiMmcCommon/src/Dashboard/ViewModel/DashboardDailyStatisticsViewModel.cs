/*
 * Builds the read-only view model for one day's column in the dashboard chart. Heights are on a 0
 * to 100 scale, where 100 stands for the chart-wide maximum daily total. The constructor does all
 * the work: it derives the height of a single count, hands that scale to a bar collection for the
 * enum-keyed bars, and computes the blank space above this day's bars. Values are set once, and
 * PropertyChanged is never raised.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Statistics.Dashboard;
using System.Globalization;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardDailyStatisticsViewModel<TEnum> : IDashboardDailyStatisticsViewModel 
        where TEnum : struct
    {
        private IDashboardStatisticsBarCollectionViewModel _barCollection;
        private string _totalCountCaption;
        private string _colon;
        private bool _isEmpty;
        private double _spaceToMaximumDailyTotalHeight;
        private string _formattedDate;

        public DashboardDailyStatisticsViewModel(
            DatedComponentStatistics<TEnum> datedComponentStatistics,
            IDashboardStatisticsBarParametersDescriber<TEnum> parametersProvider,
            IFormatProvider formatProvider,
            UInt64 maximumDailyTotal,
            DateTimeFormatInfo dateTimeFormat,
            string totalCountCaption,
            string colon)
        {
            // The guard keeps VerdictsTotal within the chart maximum, so the unsigned subtraction
            // for the spacer height cannot wrap around.
            Guard.CheckTrue(
                datedComponentStatistics.Statistics.VerdictsTotal <= maximumDailyTotal, 
                "VerdictsTotal should not exceed maximumDailyTotal.");

            // Height of a single count; for example, a maximumDailyTotal of 200 gives 0.5, so a
            // verdict count of 50 draws a bar 25 high.
            var unitBarHeight = 100.0/maximumDailyTotal;
            var verdictStatistics = datedComponentStatistics.Statistics;

            this.BarCollection = new DashboardStatisticsBarCollectionViewModel<TEnum>(
                verdictStatistics, 
                parametersProvider, 
                formatProvider, 
                key => unitBarHeight*verdictStatistics[key]);
            this.TotalCountCaption = totalCountCaption;
            this.Colon = colon;
            this.IsEmpty = verdictStatistics.Total == 0;
            // Headroom up to the chart maximum; with a unit of 0.5 and a VerdictsTotal of 120, the
            // spacer is 0.5 × 80 = 40.
            this.SpaceToMaximumDailyTotalHeight = 
                unitBarHeight*(maximumDailyTotal - verdictStatistics.VerdictsTotal);
            // The date is shown without its year, using the supplied date-time format.
            this.FormattedDate = datedComponentStatistics.Date.ToShortDateWithoutYearString(dateTimeFormat);
        }
        public IDashboardStatisticsBarCollectionViewModel BarCollection
        {
            get { return _barCollection; }
            private set { _barCollection = value; }
        }

        public string TotalCountCaption
        {
            get { return _totalCountCaption; }
            private set { _totalCountCaption = value; }
        }

        public string Colon
        {
            get { return _colon; }
            private set { _colon = value; }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            private set { _isEmpty = value; }
        }

        public double SpaceToMaximumDailyTotalHeight
        {
            get { return _spaceToMaximumDailyTotalHeight; }
            private set { _spaceToMaximumDailyTotalHeight = value; }
        }

        public string FormattedDate
        {
            get { return _formattedDate; }
            private set { _formattedDate = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged = Actions.DoNothing;
    }
}
