using Statistics;

namespace Enterprise.Statistics.Server
{
    /// <summary>
    /// Clear does nothing, so it can stand in for a real cleaner.
    /// </summary>
    public sealed class NullStatisticsServer : IClearStats
    {
        #region IClearStats Members

        public void Clear()
        {
        }

        #endregion
    }
}
