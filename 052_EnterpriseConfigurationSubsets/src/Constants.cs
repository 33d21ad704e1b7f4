/*
 * Holds the shared limits for periodic schedules, used by IPeriodicalScheduleSubset and
 * PeriodicalScheduleValidator.
 */
namespace Enterprise.Configuration.Subsets
{
    public static class Constants
    {
        public const int MinimumNumberOfPeriodsInPeriodicSchedule = 1;
        public const int MaximumNumberOfPeriodsInPeriodicSchedule = 360;
        public const int MaximumNumberOfDaysForEveryNthDayPeriodicSchedule = 49;

        /// <summary>
        /// 24*60*60*1000 = 86,400,000, well within the uint range.
        /// </summary>
        private const uint MillisecondsInDay = 24 * 60 * 60 * 1000;
    }
}
