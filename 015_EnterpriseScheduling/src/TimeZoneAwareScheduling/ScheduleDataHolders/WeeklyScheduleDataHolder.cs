/*
 * Plain settable holder that adds a day of week to the shared day-time schedule data.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Scheduling;

using System;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders
{
  public sealed class WeeklyScheduleDataHolder : DayTimeDefinedScheduleDataHolder, IWeeklySchedule
  {
    public DayOfWeek DayOfWeek { get; set; }
  }
}
