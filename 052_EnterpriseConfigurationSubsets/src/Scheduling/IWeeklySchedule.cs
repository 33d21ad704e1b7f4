/*
 * Adds one weekday to the shared time of day.
 */
using System;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public interface IWeeklySchedule : IDayTimeDefinedSchedule
    {
        DayOfWeek DayOfWeek { get; set; }
    }
}
