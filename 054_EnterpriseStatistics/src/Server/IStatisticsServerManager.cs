/*
 * Starts the statistics server from a metadata format and data access object, and stops it.
 */
using Enterprise.Common;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public interface IStatisticsServerManager
    {
        void Init(string formatMetadata, IStatisticsDal statisticsDal);

        void Shutdown();
    }
}
