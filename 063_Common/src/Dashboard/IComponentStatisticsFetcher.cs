using System.Collections.Generic;

namespace Common.Dashboard
{
    /// <summary>
    /// Fetches the daily verdict counts of one component for the dashboard.
    /// </summary>
    public interface IComponentStatisticsFetcher
    {
        /// <summary>
        /// One entry per day, the oldest first, ending with today.
        /// </summary>
        IEnumerable<DatedVerdictStatistics> GetDailyStaticstics(int daysCount);
    }
}
