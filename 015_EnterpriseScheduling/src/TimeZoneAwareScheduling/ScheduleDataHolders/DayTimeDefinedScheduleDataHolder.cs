/*
 * Plain property holders that the time-zone decorators use as scratch copies of a schedule while
 * converting between UTC and local time.
 */
using System;
using System.Collections.Generic;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders
{
    public class DayTimeDefinedScheduleDataHolder : IDayTimeDefinedSchedule
    {
        #region Implementation of IDayTimeDefinedSchedule

        public int Hour { get; set; }
        public int Minute { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds the day list to hour and minute, which lets it stand in for an IDaysOfWeekSchedule.
    /// </summary>
    public sealed class DaysOfWeekScheduleDataHolder : ScheduleDataHolders.DayTimeDefinedScheduleDataHolder, IDaysOfWeekSchedule
    {
        #region Implementation of IDaysOfWeekSchedule

        public ICollection<DayOfWeek> SpecifiedDaysOfWeek { get; set; }

        #endregion
    }
}
