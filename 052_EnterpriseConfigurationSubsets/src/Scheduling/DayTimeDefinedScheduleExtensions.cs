/*
 * Converts between a schedule's Hour and Minute and a TimeSpan. Reading builds hours:minutes:00.
 * Writing keeps only the Hours and Minutes components, so 1.02:30:45 stores Hour 2 and Minute 30
 * and drops the day and seconds.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public static class DayTimeDefinedScheduleExtensions
    {
        public static TimeSpan GetTimeOfDay(this IDayTimeDefinedSchedule schedule)
        {
            Guard.CheckNotNull(schedule, "schedule");

            return new TimeSpan(schedule.Hour, schedule.Minute, 0);
        }

        public static void SetTimeOfDay(this IDayTimeDefinedSchedule schedule, TimeSpan timeOfDay)
        {
            Guard.CheckNotNull(schedule, "schedule");

            schedule.Hour = timeOfDay.Hours;
            schedule.Minute = timeOfDay.Minutes;
        }
    }
}
