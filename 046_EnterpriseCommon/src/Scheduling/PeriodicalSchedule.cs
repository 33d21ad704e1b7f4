/*
 * A period unit plus a positive count, compared by value with exact type matching.
 */
using System;

namespace Enterprise.Common.Scheduling
{
   public class PeriodicalSchedule
   {
      private readonly PeriodType _periodType;
      private readonly int _period;

      public PeriodicalSchedule(PeriodType periodType, int period)
      {
         // A zero or negative period is rejected here, which is what keeps the tick arithmetic in
         // PeriodicalScheduleNextTimeCalculator from dividing by zero.
         if (period <= 0)
         {
            throw new ArgumentOutOfRangeException("period");
         }
         _periodType = periodType;
         _period = period;
      }

      public PeriodType PeriodType
      {
         get { return _periodType; }
      }

      public int Period
      {
         get { return _period; }
      }

      public override bool Equals(object obj)
      {
         if (obj == null || obj.GetType() != GetType())
         {
            return false;
         }
         var that = (PeriodicalSchedule)obj;
         return _period == that.Period &&
            _periodType == that.PeriodType;
      }

      public override int GetHashCode()
      {
         return Period.GetHashCode() ^ PeriodType.GetHashCode();
      }

      /// <summary>
      /// The static object.Equals returns true when both operands are null and false when only one
      /// is, before calling the override.
      /// </summary>
      public static bool operator ==(PeriodicalSchedule p1, PeriodicalSchedule p2)
      {
         return Equals(p1, p2);
      }

      public static bool operator !=(PeriodicalSchedule p1, PeriodicalSchedule p2)
      {
         return !Equals(p1, p2);
      }
   }
}
