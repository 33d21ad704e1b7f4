/*
 * Plain settable holder that adds a run date to the shared day-time schedule data.
 */
using System;

using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders
{
  public sealed class OnceRunScheduleDataHolder : DayTimeDefinedScheduleDataHolder, IOnceRunSchedule
  {
    public DateTime RunDate { get; set; }
  }
}
