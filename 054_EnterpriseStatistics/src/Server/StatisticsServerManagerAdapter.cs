/*
 * Exposes an IStatsServerMgr through IStatisticsServerManager. The logger given at construction is
 * kept and handed to the inner Init together with the metadata format and data access object, so
 * callers of Init never supply it. Shutdown forwards without arguments, and both constructor
 * arguments are rejected when null.
 */
using Enterprise.Common;
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class StatisticsServerManagerAdapter : IStatisticsServerManager
    {
        private readonly IStatsServerMgr _implementation;
        private readonly IStatsLogger _logger;

        public StatisticsServerManagerAdapter(IStatsServerMgr implementation, IStatsLogger logger)
        {
            _logger = Guard.GetNotNull(logger, "logger");
            _implementation = Guard.GetNotNull(implementation, "implementation");
        }

        #region IStatisticsServerManager Members

        void IStatisticsServerManager.Init(string formatMetadata, IStatisticsDal statisticsDal)
        {
            _implementation.Init(_logger, formatMetadata, statisticsDal);
        }

        void IStatisticsServerManager.Shutdown()
        {
            _implementation.Shutdown();
        }

        #endregion
    }
}
