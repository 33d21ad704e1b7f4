/*
 * Stores the run-once date and turns it back into a local run time, with no time-zone conversion
 * in either direction.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public static class OnceRunScheduleExtensions
    {
        public static void SetRunDate(this IOnceRunSchedule onceRunSchedule, DateTime date)
        {
            AdvancedGuard.CheckValuesNotNull(new {onceRunSchedule});

            // Relabels the value as UTC without converting it, then keeps only the date, so 15:40
            // becomes midnight of that day.
            onceRunSchedule.RunDate = DateTime.SpecifyKind(date, DateTimeKind.Utc).Date;
        }

        public static DateTime GetLocalRunTime(this IOnceRunSchedule onceRunSchedule)
        {
            AdvancedGuard.CheckValuesNotNull(new {onceRunSchedule});

            // A RunDate assigned directly with Local or Unspecified kind throws here; the date
            // parts and Hour and Minute are then reused as local time.
            Guard.CheckTrue<NotSupportedException>(onceRunSchedule.RunDate.Kind == DateTimeKind.Utc,
                () => new NotSupportedException("RunDate for 'run once' schedule must be specified in UTC"));
            return new DateTime(onceRunSchedule.RunDate.Year, onceRunSchedule.RunDate.Month, onceRunSchedule.RunDate.Day,
                onceRunSchedule.Hour, onceRunSchedule.Minute, 0, DateTimeKind.Local);
        }
    }
}
