/*
 * Exposes an IStatsPutter through IStatisticsDataSink, converting the DateTime into the _FILETIME
 * structure the inner putter takes.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Utilities;
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class StatisticsDataSinkAdapter : IStatisticsDataSink
    {
        private readonly IStatsPutter _implementation;

        public StatisticsDataSinkAdapter(IStatsPutter implementation)
        {
            _implementation = Guard.GetNotNull(implementation, "implementation");
        }

        #region IStatisticsDataSink Members

        void IStatisticsDataSink.PutData(string componentName, DateTime time, object data)
        {
            // The DateTime becomes a common FileTime first, then the ToStatisticsFileTime
            // extension copies its high and low parts into _FILETIME; the component name and data
            // pass through unchanged.
            _implementation.PutData(
                componentName,
                FiletimeConverter.DateTime2FileTimeDefault(time).ToStatisticsFileTime(),
                data);
        }

        #endregion
    }
}
