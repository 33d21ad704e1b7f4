/*
 * Computes runs every daysInPeriod days at a fixed time, counted from a reference point that is
 * read through a delegate on every call.
 */
using System;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   public sealed class PeriodOfDaysNextTimeCalculator : INextTimeCalculator
   {
      private readonly Func<DateTime> _getReferencePoint;
      private readonly int _daysInPeriod;
      private readonly TimeSpan _timeOfDay;

      public PeriodOfDaysNextTimeCalculator(Func<DateTime> getReferencePoint, int daysInPeriod, TimeSpan timeOfDay)
      {
         AdvancedGuard.CheckValuesNotNull(new { getReferencePoint });
         Guard.CheckTrue(daysInPeriod > 0, "daysInPeriod");
         _getReferencePoint = getReferencePoint;
         _daysInPeriod = daysInPeriod;
         _timeOfDay = timeOfDay;
      }

      public DateTime GetNextTime(DateTime lowerBound)
      {
         DateTime referencePoint = _getReferencePoint();
         Guard.CheckTrue<ContractViolationException>(referencePoint.Kind == lowerBound.Kind, () => new ContractViolationException("PeriodOfDaysNextTimeCalculator reference point time kind must be equal lowebBind kind"));
         // The first run is the reference day's time slot if that slot is still ahead of the
         // reference point, otherwise the next day's slot. Example: a reference at 14:00 and a
         // time of 09:00 give the following day at 09:00.
         DateTime dateOfFirstRunInCurrentPeriod = referencePoint.TimeOfDay < _timeOfDay
            ? referencePoint.Date + _timeOfDay
            : referencePoint.Date + TimeSpan.FromDays(1) + _timeOfDay;
         if (lowerBound < dateOfFirstRunInCurrentPeriod)
         {
            return dateOfFirstRunInCurrentPeriod;
         }
         long periodTicks = TimeSpan.FromDays(_daysInPeriod).Ticks;
         // Integer division counts the whole periods already elapsed since the first run. Example:
         // with a 3-day period and a bound of first run plus 4 days 2 hours, multiplier is 1 and
         // the result is first run plus 6 days; a bound equal to the first run gives first run
         // plus 3 days, so the result is always strictly after the bound.
         long multiplier = (lowerBound.Ticks - dateOfFirstRunInCurrentPeriod.Ticks) / periodTicks;
         long closestTicks = dateOfFirstRunInCurrentPeriod.Ticks + (multiplier + 1) * periodTicks;
         return new DateTime(closestTicks, lowerBound.Kind);
      }
   }
}
