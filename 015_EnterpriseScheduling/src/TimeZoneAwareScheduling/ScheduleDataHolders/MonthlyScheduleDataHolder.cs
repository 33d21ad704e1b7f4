/*
 * Plain settable holder that adds a day of month to the shared day-time schedule data.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders
{
  public sealed class MonthlyScheduleDataHolder : DayTimeDefinedScheduleDataHolder, IMonthlySchedule
  {
    public int DayOfMonth { get; set; }
  }
}
