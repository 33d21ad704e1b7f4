/*
 * Exposes an IStatsServerCfg through IStatisticsConfiguration, turning the TimeSpan storage period
 * into the whole day count the inner configuration takes.
 */
using System;
using Enterprise.Common;
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class StatisticsConfigurationAdapter : IStatisticsConfiguration
    {
        private readonly IStatsServerCfg _implementation;

        public StatisticsConfigurationAdapter(IStatsServerCfg implementation)
        {
            _implementation = Guard.GetNotNull(implementation, "implementation");
        }

        #region IStatisticsConfiguration Members

        /// <summary>
        /// Sets maximum period of statistics data storage, days.
        /// </summary>
        /// <param name="period">The period.</param>
        void IStatisticsConfiguration.SetStoragePeriod(TimeSpan period)
        {
            // Partial days round up, so 36 hours (1.5 days) becomes 2 days while exactly 7 days
            // stays 7.
            _implementation.SetStoragePeriod((uint)Math.Ceiling(period.TotalDays));
        }

        #endregion
    }
}
