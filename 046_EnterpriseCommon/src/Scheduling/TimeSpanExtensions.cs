/*
 * Helpers for delay values that are passed to timers.
 */
using System;

namespace Enterprise.Common.Scheduling
{
   public static class TimeSpanExtensions
   {
      /// <summary>
      /// Minus one millisecond is the value System.Threading.Timer treats as an infinite period,
      /// meaning the timer never fires again.
      /// </summary>
      public static readonly TimeSpan InfinityDelay = TimeSpan.FromMilliseconds(-1);

      public static bool IsValidDelay(this TimeSpan timeSpan)
      {
         // Example: -1 ms and 0 are valid, while -2 ms is not.
         return timeSpan == InfinityDelay || timeSpan >= TimeSpan.Zero;
      }

      public static TimeSpan Invert(this TimeSpan timeSpan)
      {
         return TimeSpan.FromTicks(timeSpan.Ticks * -1);
      }
   }
}
