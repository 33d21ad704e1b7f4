/*
 * Yields its fixed run time for every bound before it, and Never from then on, so the task runs at
 * most once.
 */
using System;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   public sealed class RunOnceNextTimeCalculator : INextTimeCalculator
   {
      private readonly DateTime _runTime;

      public RunOnceNextTimeCalculator(DateTime runTime)
      {
         _runTime = runTime;
      }

      public DateTime GetNextTime(DateTime lowerBound)
      {
         if (lowerBound < _runTime)
         {
            return _runTime;
         }
         return DateTimeExtensions.Never;
      }
   }
}
