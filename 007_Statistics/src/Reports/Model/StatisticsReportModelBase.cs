/*
 * Base for report models: it keeps the statistics data and parameters, and on construction it
 * prunes the data down to items from the local server that also satisfy a predicate. The pruning
 * changes the passed ScanResultReportStatisticsData in place, so derived models and the caller
 * both see the reduced item lists.
 */
#region Using Directives

using System;
using Enterprise.Common;

#endregion

namespace Statistics.Reports.Model
{
    public class StatisticsReportModelBase
    {
        private readonly string _serverIdentifier;

        public StatisticsReportModelBase(ScanResultReportStatisticsData reportStatisticsData,
                                         StatisticsReportModelBaseParameters parameters)
            :
                this(
                reportStatisticsData, parameters, _ => true)
        {
        }

        protected StatisticsReportModelBase(ScanResultReportStatisticsData reportStatisticsData,
                                            StatisticsReportModelBaseParameters parameters,
                                            Predicate<ScanResultReportStatisticsDataItem> itemsFilteringPredicate)
        {
            AdvancedGuard.CheckValuesNotNull(new { reportStatisticsData, parameters,
                                                   itemsFilteringPredicate });

            // The server identifier is read once, here; later changes in the identity provider
            // don't affect the filter.
            _serverIdentifier = parameters.ExchangeServerIdentityProvider.ServerIdentifier;
            Parameters = parameters;
            ReportStatisticsData = reportStatisticsData;

            // An item is removed when it comes from another server or fails the predicate, so only
            // items that pass both checks remain.
            RemoveIrrelevantItems(dataItem => !ItemIsFromServer(dataItem) || !itemsFilteringPredicate(dataItem));
        }

        /// <summary>
        /// Leaves the data and parameters unset and filters nothing.
        /// </summary>
        protected StatisticsReportModelBase()
        {
        }

        public ScanResultReportStatisticsData ReportStatisticsData { get; set; }

        protected StatisticsReportModelBaseParameters Parameters { get; private set; }

        private bool ItemIsFromServer(ScanResultReportStatisticsDataItem dataItem)
        {
            // The comparison ignores case under the invariant culture, so "Srv1" and "SRV1" match;
            // a null matches only another null.
            return string.Equals(dataItem.ServerIdentifier, _serverIdentifier, StringComparison.InvariantCultureIgnoreCase);
        }

        private void RemoveIrrelevantItems(Predicate<ScanResultReportStatisticsDataItem> irrelevantItemsPredicate)
        {
            foreach (var statisticsItem in ReportStatisticsData.StatisticsItems)
            {
                statisticsItem.Items.RemoveAll(irrelevantItemsPredicate);
            }
        }
    }
}
