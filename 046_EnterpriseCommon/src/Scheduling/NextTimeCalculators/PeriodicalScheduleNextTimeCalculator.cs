/*
 * Computes the next boundary of a fixed period of minutes, hours or days, counting from tick zero.
 */
using System;
using Enterprise.Common.Helpers;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   public class PeriodicalScheduleNextTimeCalculator : INextTimeCalculator
   {
      private readonly PeriodicalSchedule _schedule;

      private static readonly OneToOneMapper<PeriodType, long> PeriodTypeToPeriodDurationInTicksMap = new OneToOneMapper<PeriodType, long>()
            .DefineMapping(PeriodType.Minute, TimeSpan.TicksPerMinute)
            .DefineMapping(PeriodType.Hour, TimeSpan.TicksPerHour)
            .DefineMapping(PeriodType.Day, TimeSpan.TicksPerDay);

      public PeriodicalScheduleNextTimeCalculator(PeriodicalSchedule schedule)
      {
         AdvancedGuard.CheckValuesNotNull(new { schedule });
         _schedule = schedule;
      }

      public DateTime GetNextTime(DateTime lowerBoundExclusive)
      {
         long periodTypeTicks = PeriodTypeToPeriodDurationInTicksMap.Map(_schedule.PeriodType);
         // The period must be a positive count, as PeriodicalSchedule enforces, so periodTicks is
         // never zero here.
         long periodTicks = periodTypeTicks * _schedule.Period;
         long multiplier = lowerBoundExclusive.Ticks / periodTicks;

         // This rounds the bound up to the next multiple of the period, moving to the following
         // one if the bound lies exactly on a boundary. Example: with 15 minutes, 10:07 gives
         // 10:15 and 10:15 gives 10:30.
         long closestTicks = (multiplier + 1) * periodTicks;
         return new DateTime(closestTicks, lowerBoundExclusive.Kind);
      }
   }
}
