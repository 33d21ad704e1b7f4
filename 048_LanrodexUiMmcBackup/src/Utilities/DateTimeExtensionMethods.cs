using System;

namespace Lanrodex.Ui.Mmc.Backup.Utilities
{
    // DESIGN: This class is closely related to Model/IntervalConditionFactory.cs and need to be kept in sync with it.
    //          That particular class has to convert DateTimes from local time to UTC and also 
    //          inteprets DateTime.Date values in a special way.
    //          Functionality in this class should match theirs.

    public static class DateTimeExtensionMethods
    {
        /// <summary>
        /// If the an instance of the <paramref name="value"/> is a DateTime.Date
        /// then this method return an instance of a DateTime with time being an ultimate second of the day. This way
        /// code that follows doesn't have to worry about the cases where people indend the filter to be inclusive
        /// that they are selecting DateTime.Data values. This effectively expands inclusive case to not stop at 12
        /// am of the day but extend until the last day of selected date, hence including it in the list.
        /// <note>
        /// <para>
        /// It won't be up to the business logic to decide to get the last second of the
        /// it would be clumsy and causing logic to spread.
        /// This follows the logic in IntervalConditionFactory::CreateBetweenCondition.
        /// </para>
        /// </note>
        /// </summary>
        /// <seealso cref="Lanrodex.Ui.Mmc.Backup.Model.IntervalConditionFactory"/>
        public static DateTime GetLastSecondOfDayIfDateOnly( this DateTime value )
        {
            // A midnight time is treated as a date only value and moved to 23:59:59 that day, so
            // 2020-05-01 00:00:00 becomes 2020-05-01 23:59:59. Milliseconds are not checked, so an
            // actual midnight entry is also extended.
            var ticks = value.Hour == 0 && value.Minute == 0 && value.Second == 0
                ? value.Add(new TimeSpan(23, 59, 59))
                : value;

            return ticks;
        }
    }
}
