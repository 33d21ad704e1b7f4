/*
 * Exposes an IStatsGetter through IStatisticsProvider, converting the time frame to a PeriodInfo
 * and returning the inner getter's text answer.
 */
using Enterprise.Common;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class StatisticsProviderAdapter : IStatisticsProvider
    {
        private readonly IStatsGetter _implementation;

        public StatisticsProviderAdapter(IStatsGetter implementation)
        {
            _implementation = implementation;
        }

        #region IStatisticsProvider Members

        string IStatisticsProvider.RequestData(string requestId, TimeFrame timeframe)
        {
            string result;

            // Converters.ToPeriodInfo turns the bounds into UTC file times, and the answer comes
            // back through the out parameter.
            _implementation.RequestStats(requestId, Converters.ToPeriodInfo(timeframe), out result);

            // A null answer raises ContractViolationException, so callers get either a string or
            // an exception.
            Guard.
                CheckNotNull(result, () => new ContractViolationException("IStatsGetter returned null"));


            return result;
        }

        #endregion
    }
}
