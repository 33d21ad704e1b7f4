using Enterprise.Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class NullStatisticsProvider : IStatisticsProvider
    {
        #region IStatisticsProvider Members

        public string RequestData(string requestId, TimeFrame timeframe)
        {
            // Every request returns an empty string, never null, so callers need no null check.
            return string.Empty;
        } 
        #endregion
    }
}
