/*
 * Fetches dashboard statistics for the antivirus component by reusing the generic component
 * fetcher with an item filter built from the element source.
 */
#region Using Directives
using BusinessRules.Antivirus;
using Enterprise.Common.XmlSerialization;
using Enterprise.Statistics.Server;
using Statistics.Reports.Model;
#endregion

namespace Statistics.Dashboard
{
    public class AntivirusStatisticsFetcher : ComponentStatisticsFetcher
    {
        /// <summary>
        /// The source's filter becomes the predicate that the report model applies to every data
        /// item, together with the server-identity filter.
        /// </summary>
        public AntivirusStatisticsFetcher(IStatisticsProvider statisticsProvider, string requestId,
                                          DasboardStatisticsReportModelParameters parameters,
                                          IXmlSerializerProvider xmlSerializerProvider,
                                          AntivirusStatisticsElementSource source)
            : base(statisticsProvider, requestId, parameters, xmlSerializerProvider, source.MakeFilter())
        {
        }
    }
}
