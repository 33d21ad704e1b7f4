/*
 * Returns Never for any bound, so the task it drives never runs.
 */
using System;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
   public class NeverRunNextTimeCalculator : INextTimeCalculator
   {
      public DateTime GetNextTime(DateTime lowerBound)
      {
         return DateTimeExtensions.Never;
      }
   }
}
