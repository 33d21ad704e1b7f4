/*
 * Update schedule choice: a ScheduleType alongside separate days-of-week, every-day and periodical
 * schedule objects, which are all held whatever the type.
 */
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Configuration.Subsets.Updates
{
    public interface IFrequentScheduleConfiguration
    {
        FrequentScheduleType ScheduleType { get; set; }

        IDaysOfWeekSchedule DaysOfWeekSchedule { get; set; }

        IEveryDaySchedule EveryDaySchedule { get; set; }

        IPeriodicalScheduleSubset PeriodicalSchedule { get; set; }
    }
}
