/*
 * Builds per-day verdict statistics for the dashboard by querying a statistics provider once for
 * each calendar day. GetDailyStaticstics lists the requested days, and GetStatisticsForSingleDay
 * turns each day into a midnight-to-midnight period. GetStatisticsForPeriod then fetches the raw
 * XML, deserializes it and passes it, with the shared parameters and item predicate, to a
 * DasboardStatisticsReportModel that sums the verdicts. A day whose request fails or returns
 * nothing yields an empty VerdictStatistics instead of an error.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Common.Dashboard;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.XmlSerialization;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Statistics.Reports.Model;

#endregion

namespace Statistics.Dashboard
{
    public class ComponentStatisticsFetcher : IComponentStatisticsFetcher
    {
        private readonly IStatisticsProvider _statisticsProvider;

        private readonly string _requestId;

        private readonly DasboardStatisticsReportModelParameters _parameters;

        private readonly IXmlSerializerProvider _xmlSerializerProvider;

        private readonly Predicate<ScanResultReportStatisticsDataItem> _itemsFilteringPredicate;

        /// <summary>
        /// This public constructor keeps every item: with an always-true predicate, only the report
        /// model's server filter removes anything.
        /// </summary>
        public ComponentStatisticsFetcher(IStatisticsProvider statisticsProvider, string requestId,
                                          DasboardStatisticsReportModelParameters parameters,
                                          IXmlSerializerProvider xmlSerializerProvider)
            : this(
                statisticsProvider, requestId, parameters, xmlSerializerProvider,
                (ScanResultReportStatisticsDataItem _) => true)
        {
        }

        protected ComponentStatisticsFetcher(IStatisticsProvider statisticsProvider, string requestId,
                                             DasboardStatisticsReportModelParameters parameters,
                                             IXmlSerializerProvider xmlSerializerProvider,
                                             Predicate<ScanResultReportStatisticsDataItem> itemsFilteringPredicate)
        {
            // All five values, the predicate included, must be non-null; derived fetchers pass
            // their own filter through this protected constructor.
            AdvancedGuard.CheckValuesNotNull(new { statisticsProvider, requestId, parameters, xmlSerializerProvider,
                                                   itemsFilteringPredicate });

            _statisticsProvider = statisticsProvider;
            _requestId = requestId;
            _parameters = parameters;
            _xmlSerializerProvider = xmlSerializerProvider;
            _itemsFilteringPredicate = itemsFilteringPredicate;
        }

        public IEnumerable<DatedVerdictStatistics> GetDailyStaticstics(int daysCount)
        {
            Guard.CheckTrue(daysCount > 0, "daysCount");
            var currentDay = DateTime.Now.Date;

            // Example: daysCount 3 on day D gives earliest D-2 and the days D-2, D-1 and D, oldest
            // first; daysCount 1 gives only today.
            var earliestReportingDay = currentDay - TimeSpan.FromDays(daysCount - 1);
            // The query is deferred, so the provider is called only when the result is enumerated,
            // and again on each further enumeration.
            var dailyStaticstics =
                Enumerable.Range(0, daysCount)
                          .Select(days => new {days, reportingDay = earliestReportingDay.AddDays(days)})
                          .Select(attributes => GetStatisticsForSingleDay(attributes.reportingDay));

            return dailyStaticstics;
        }

        private VerdictStatistics GetStatisticsForPeriod(DateTimeOffset periodStart, DateTimeOffset periodEnd)
        {
            string rawDataXml;
            // An unreachable service or an empty reply yields a default VerdictStatistics for the
            // period instead of an exception.
            if (!RequestDataSuppressingExceptionsFromStatistics(periodStart, periodEnd, out rawDataXml))
            {
                return new VerdictStatistics();
            }

            var rawData = _xmlSerializerProvider.Deserialize<ScanResultReportStatisticsData>(rawDataXml);
            var reportModel = new DasboardStatisticsReportModel(rawData, _parameters, _itemsFilteringPredicate);

            return reportModel.VerdictStatistics;
        }

        private bool RequestDataSuppressingExceptionsFromStatistics(DateTimeOffset periodStart, DateTimeOffset periodEnd,
                                                                    out string rawDataXml)
        {
            rawDataXml = null;
            try
            {
                // Only COMException is swallowed; any other exception from the provider reaches
                // the caller.
                rawDataXml = _statisticsProvider.RequestData(_requestId, new TimeFrame(periodStart, periodEnd, TimeSpan.FromHours(1)));
            }
            catch (COMException) // statistics service is not available
            {
            }

            // A null result (the request threw) and an empty string both count as no data.
            return !string.IsNullOrEmpty(rawDataXml);
        }

        private static readonly TimeSpan SingleDaySpan = TimeSpan.FromDays(1);

        private DatedVerdictStatistics GetStatisticsForSingleDay(DateTime date)
        {
            // The period runs from the day's midnight to the next midnight; both DateTime values
            // convert implicitly to DateTimeOffset when passed on.
            var endDate = date + SingleDaySpan;

            return new DatedVerdictStatistics(date, GetStatisticsForPeriod(date, endDate));
        }
    }
}
