using System;
using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Statistics.Server;

namespace Statistics.Server
{
    /// <summary>
    /// Statistics data sink that filters out actual storing of statistics data in accordance with settings of 
    /// referenced statistics subset object.
    /// </summary>
    public class StatisticsSubsetAwareDataSink : IStatisticsDataSink
    {
        /// <summary>
        /// Every call that passes the filter goes on to this sink unchanged.
        /// </summary>
        private readonly IStatisticsDataSink _target;

        /// <summary>
        /// Instantiates a new StatisticsSubsetAwareDataSink object.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown in case if the target parameter is null.</exception>
        /// <param name="target">Target IStatisticsDataSink object that something should be filtered for.</param>
        public StatisticsSubsetAwareDataSink(IStatisticsDataSink target)
        {
            // Fails at construction so PutData never meets a null target.
            Guard.CheckNotNull(target, "target");

            _target = target;
        }
        
        /// <summary>
        /// Gets or sets the target statistics subset (can be null). In case if its value null the filtering is ignored.
        /// </summary>
        public IStatisticsSubset StatisticsSubset { get; set; }

        /// <summary>
        /// See IStatisticsDataSink.PutData
        /// </summary>
        public void PutData(string componentName, DateTime time, object data)
        {
            // Data is dropped silently; callers get no sign that nothing was stored.
            if (StatisticsTurnedOff)
            {
                return;
            }

            _target.PutData(componentName, time, data);
        }

        private bool StatisticsTurnedOff
        {
            // A missing subset means storing is on; only an explicit false turns it off.
            get { return (StatisticsSubset != null) && (StatisticsSubset.StoreStatistics == false); }
        }
    }
}
