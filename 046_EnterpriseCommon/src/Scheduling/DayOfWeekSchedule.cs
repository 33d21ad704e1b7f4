/*
 * Holds a time of day together with a set of weekdays, and compares instances by value. The
 * parameterless-days constructor fills in all seven days; the params constructor removes
 * duplicates and sorts the supplied days so equal sets compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Scheduling
{
   public class DayOfWeekSchedule
   {
      private readonly IList<DayOfWeek> _days;
      private readonly TimeSpan _timeOfDay;

      public DayOfWeekSchedule(TimeSpan timeOfDay)
      {
         // Days are listed Monday to Sunday and wrapped read-only, so callers cannot modify the
         // schedule through Days.
         _days = new List<DayOfWeek>
            {
               DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday,
               DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday
            }.AsReadOnly();
         _timeOfDay = timeOfDay;
      }

      /// <summary>
      /// A null days array produces an empty list, and DaysOfWeekScheduleNextTimeCalculator returns
      /// Never for an empty list. Sorting uses the DayOfWeek enum values, so Sunday comes first:
      /// passing Friday, Monday, Friday yields Monday, Friday.
      /// </summary>
      public DayOfWeekSchedule(TimeSpan timeOfDay, params DayOfWeek[] days)
      {
         _timeOfDay = timeOfDay;
         // NOTE: ensuring collection is sorted to simplify Equals method,
         // because unsorted identical sets could be not equal in Equals method.
         _days = days == null
                    ? new List<DayOfWeek>().AsReadOnly()
                    : days.Distinct().OrderBy(day => day)
                        .ToList()
                        .AsReadOnly();
      }

      public TimeSpan TimeOfDay
      {
         get { return _timeOfDay; }
      }

      public IList<DayOfWeek> Days
      {
         get { return _days; }
      }

      public override bool Equals(object obj)
      {
         if (obj == null || obj.GetType() != GetType())
         {
            return false;
         }
         var that = (DayOfWeekSchedule)obj;
         // SequenceEqual depends on order, which is why both lists must come out of the same
         // ordering for equal sets to match.
         return TimeOfDay == that.TimeOfDay && Days.SequenceEqual(that.Days);
      }

      public override int GetHashCode()
      {
         int hashCode = TimeOfDay.GetHashCode();
         // XOR does not depend on the order of the days, and with duplicates removed each day
         // contributes exactly once.
         return Days.Aggregate(hashCode, (current, day) => current ^ day.GetHashCode());
      }

      public static bool operator ==(DayOfWeekSchedule p1, DayOfWeekSchedule p2)
      {
         return Equals(p1, p2);
      }

      public static bool operator !=(DayOfWeekSchedule p1, DayOfWeekSchedule p2)
      {
         return !Equals(p1, p2);
      }
   }
}
