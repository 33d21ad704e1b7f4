/*
 * Exposes an IStatsRequests through IStatisticsRequests, passing the requests format string to the
 * inner object unchanged. The constructor rejects a null inner object through AdvancedGuard.
 */
using Enterprise.Common;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public class StatisticsRequestsAdapter : IStatisticsRequests
    {
        private readonly IStatsRequests _statsRequests;

        public StatisticsRequestsAdapter(IStatsRequests statsRequests)
        {
            AdvancedGuard.CheckValuesNotNull(statsRequests);

            _statsRequests = statsRequests;
        }

        #region IStatisticsRequests Members

        public void RegisterRequests(string requestsFormat)
        {
            _statsRequests.RegisterRequests(requestsFormat);
        }

        #endregion
    }
}
