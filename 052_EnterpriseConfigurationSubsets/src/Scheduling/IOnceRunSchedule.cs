/*
 * Adds the run date; OnceRunScheduleExtensions expects it to be marked UTC.
 */
using System;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public interface IOnceRunSchedule : IDayTimeDefinedSchedule
    {
        DateTime RunDate { get; set; }
    }
}
