using Common;

namespace Statistics
{
    /// <summary>
    /// High-level C# implementation of the statistics server functionality.
    /// </summary>
    public interface IStatServerImplementation : IStatsServerMgr, IStatsPutter, IStatsGetter, IClearStats
    {
        /// <summary>
        /// Registers statistics requests from XML format.
        /// </summary>
        void RegisterRequests(string requestsFormat);

        /// <summary>
        /// Sets storing period for statistical data.
        /// </summary>
        /// <param name="days">Storing period in days.</param>
        void SetStoragePeriod(uint days);
    }
}
