/*
 * Adds a collection of weekdays; nothing here rejects an empty or repeated set.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public interface IDaysOfWeekSchedule : IDayTimeDefinedSchedule
    {
        ICollection<DayOfWeek> SpecifiedDaysOfWeek { get; set; }
    }
}
