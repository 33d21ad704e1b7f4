/*
 * Computes the next run of a DayOfWeekSchedule strictly after the given bound.
 */
using System;
using System.Linq;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   public class DaysOfWeekScheduleNextTimeCalculator : INextTimeCalculator
   {
      private readonly DayOfWeekSchedule _schedule;

      public DaysOfWeekScheduleNextTimeCalculator(DayOfWeekSchedule schedule)
      {
         AdvancedGuard.CheckValuesNotNull(new { schedule });
         _schedule = schedule;
      }

      public DateTime GetNextTime(DateTime lowerBoundExclusive)
      {
         if (_schedule.Days.Count == 0)
         {
            return DateTimeExtensions.Never;
         }
         // If today's scheduled time has already been reached, the search starts from tomorrow.
         // Example: Monday and Thursday at 09:00 with a bound of Monday 10:00 gives shift 1, so
         // Tuesday onward is probed and the result is Thursday 09:00; a bound of Monday 08:00
         // gives Monday 09:00.
         int shift = lowerBoundExclusive.TimeOfDay >= _schedule.TimeOfDay ? 1 : 0;
         DateTime dateOfNextRun = Enumerable.Range(shift, Days.DaysCountInWeek)
            .Select(shiftInDays => lowerBoundExclusive.AddDays(shiftInDays))
            .First(probeDate => _schedule.Days.Contains(probeDate.DayOfWeek));
         // The probe date keeps the bound's time of day, so it is truncated to the date before the
         // scheduled time is added.
         return dateOfNextRun.Date.Add(_schedule.TimeOfDay);
      }
   }
}
