/*
 * Turns one day's verdict counts into percentages of the largest daily total, so every day's bar
 * is drawn on the same scale; the empty subclass supplies zero counts for days without data.
 */
using Common.Dashboard;
using Enterprise.Common;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
    public abstract class DashboardDailyStatisticsViewModel
    {
        private const double OneHundredPercent = 100.0;

        protected DashboardDailyStatisticsViewModel(VerdictStatistics verdictStatistics, string date, ulong maximumDailyTotal)
        {
            Guard.CheckTrue(verdictStatistics.Total <= maximumDailyTotal, "total should not exceed maximumDailyTotal.");
            Guard.CheckNotEmpty(date, "date");

            // For example, a maximum of 200 gives 0.5 percent per item, so a day with 50 items has
            // 75 percent of space left and 10 bad items become 5.
            double percentPerItem = OneHundredPercent / maximumDailyTotal;

            Total = verdictStatistics.Total;

            // The unsigned subtraction relies on the guard above keeping Total no larger than
            // maximumDailyTotal.
            SpaceToMaximumDailyTotal = percentPerItem * (maximumDailyTotal - Total);

            Date = date;

            // We want to do not fill in the values of empty bars because then they should have the same size as the bars for the other days.
            if (Total == 0)
            {
                return;
            }

            Bad = percentPerItem * verdictStatistics.Bad;
            Unchecked = percentPerItem * verdictStatistics.Unchecked;
            Good = percentPerItem * verdictStatistics.Good;
            Other = percentPerItem * verdictStatistics.Other;
        }

        public ulong Total { get; private set; }

        public double Bad { get; private set; }
        public double Unchecked { get; private set; }
        public double Good { get; private set; }
        public double Other { get; private set; }

        public double SpaceToMaximumDailyTotal { get; private set; }

        public string Date { get; private set; }
    }

    /// <summary>
    /// Used for a day with no statistics: its zero Total leaves only SpaceToMaximumDailyTotal
    /// filled, at about 100.
    /// </summary>
    public class DashboardEmptyDailyStatisticsViewModel : DashboardDailyStatisticsViewModel
    {
        public DashboardEmptyDailyStatisticsViewModel(string date, ulong maximumDailyTotal) : base(new VerdictStatistics(), date, maximumDailyTotal)
        {
        }
    }
}
