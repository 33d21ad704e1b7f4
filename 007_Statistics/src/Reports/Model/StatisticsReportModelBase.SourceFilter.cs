/*
 * Base for report models. It stores the statistics data and parameters, then, during construction,
 * strips out every item the source filter rejects, so derived constructors only see filtered data.
 * The removal works on the passed-in item lists themselves, so the caller's data changes too.
 */
namespace Statistics.Reports.Model
{
    using System;

    using Enterprise.Common;
    using Enterprise.Common.Localizing;
    using Enterprise.Statistics;
    using Enterprise.Statistics.Server;

    public class StatisticsReportModelBase : MarshalByRefObject
    {
        private readonly Predicate<ScanResultReportStatisticsDataItem> _sourceFilter;

        public StatisticsReportModelBase(
            ScanResultReportStatisticsData reportStatisticsData,
            StatisticsReportModelBaseParameters parameters,
            Predicate<ScanResultReportStatisticsDataItem> sourceFilter)
        {
            AdvancedGuard.CheckValuesNotNull(reportStatisticsData, parameters, sourceFilter);
            
            _sourceFilter = sourceFilter;

            ReportStatisticsData = reportStatisticsData;
            Parameters = parameters;

            // Runs after the fields are set, because it reads both the data and the filter.
            FilterReportStatisticsData();
        }

        public ScanResultReportStatisticsData ReportStatisticsData { get; set; }

        public StatisticsReportModelBaseParameters Parameters { get; set; }

        private void FilterReportStatisticsData()
        {
            foreach (var itemContainer in this.ReportStatisticsData.StatisticsItems)
            {
                itemContainer.Items.RemoveAll(current => !_sourceFilter(current));
            }
        }
    }
}
