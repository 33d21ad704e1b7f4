/*
 * Holds a time of day and a day-of-month index, compared by value; the index is stored as given,
 * with no range check.
 */
using System;

namespace Enterprise.Common.Scheduling
{
   public sealed class MonthlySchedule
   {
      public MonthlySchedule(TimeSpan timeOfDay, int dayOfMonthIndex)
      {
         TimeOfDay = timeOfDay;
         DayOfMonthIndex = dayOfMonthIndex;
      }

      public TimeSpan TimeOfDay { get; private set; }
      public int DayOfMonthIndex { get; private set; }

      public override bool Equals(object obj)
      {
         var that = obj as MonthlySchedule;
         if (that == null)
         {
            return false;
         }
         return that.DayOfMonthIndex == DayOfMonthIndex && that.TimeOfDay == TimeOfDay;
      }

      public override int GetHashCode()
      {
         // XOR combines the two hashes, so equal schedules always produce equal hash codes.
         return DayOfMonthIndex.GetHashCode() ^ TimeOfDay.GetHashCode();
      }
   }
}
