using System.Collections.Generic;

namespace Common.Dashboard
{
    /// <summary>
    /// Daily verdict statistics of one product component, one entry per day up to today.
    /// </summary>
    public interface IComponentStatisticsFetcher
    {
        IEnumerable<DatedVerdictStatistics> GetDailyStaticstics(int daysCount);
    }
}
