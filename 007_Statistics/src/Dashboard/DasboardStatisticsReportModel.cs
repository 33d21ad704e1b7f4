/*
 * Condenses filtered scan statistics into one VerdictStatistics total for the dashboard. The base
 * constructor first strips out items from other servers and items that fail the predicate. The
 * remaining items of each container are then summed into total, bad, good and unchecked counts,
 * and the per-container results are added together.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Common.Dashboard;
using Statistics.Reports.Model;

#endregion

namespace Statistics.Dashboard
{
    public class DasboardStatisticsReportModel : StatisticsReportModelBase
    {
        private readonly DasboardStatisticsReportModelParameters _dashboardParameters;

        public DasboardStatisticsReportModel(ScanResultReportStatisticsData reportStatisticsData,
                                             DasboardStatisticsReportModelParameters parameters,
                                             Predicate<ScanResultReportStatisticsDataItem> itemsFilteringPredicate)
            : base(reportStatisticsData, parameters, itemsFilteringPredicate)
        {
            _dashboardParameters = parameters;
            // This runs after the base has filtered ReportStatisticsData in place; because the
            // seed is an empty VerdictStatistics, data with no containers gives an empty result.
            VerdictStatistics =
            (from container in ReportStatisticsData.StatisticsItems
             select CalculateVerdictStatistics(container.Items) into statistics
             select statistics).Aggregate(new VerdictStatistics(), (accumulator, statistics) => accumulator + statistics);
        }

        public VerdictStatistics VerdictStatistics { get; private set; }

        private VerdictStatistics CalculateVerdictStatistics(IEnumerable<ScanResultReportStatisticsDataItem> items)
        {
            if (!items.Any())
            {
                return new VerdictStatistics();
            }

            // Example: items with verdict 1 (count 5) and verdict 2 (count 3), with bad {1} and
            // good {2}, give total 8, bad 5, good 3 and unchecked 0; a verdict found in no list
            // counts only toward the total.
            return new VerdictStatistics(
                (ulong) items.Sum(item => item.Count),
                SummateVerdictCounts(items, _dashboardParameters.BadVerdicts),
                SummateVerdictCounts(items, _dashboardParameters.GoodVerdicts),
                SummateVerdictCounts(items, _dashboardParameters.UncheckedVerdicts)
                );
        }

        private static ulong SummateVerdictCounts(IEnumerable<ScanResultReportStatisticsDataItem> items, ICollection<int> readOnlyCollection)
        {
            return
                (ulong)
                items
                    .Where(item => readOnlyCollection.Contains(item.Verdict))
                    .Sum(item => item.Count);
        }
    }
}
