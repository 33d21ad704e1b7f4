using System;

namespace Statistics.Dal
{
    /// <summary>
    /// Converts the server's FILETIME values (100 ns units since 1601, UTC) to the DateTime and
    /// TimeSpan values the tables hold, and back.
    /// </summary>
    public static class Converters
    {
        public static DateTime FileTime2DateTime(_FILETIME fileTime)
        {
            return DateTime.FromFileTimeUtc(ToTicks(fileTime));
        }

        /// <summary>
        /// A DateTime of unspecified kind, as the database gives it back, is taken as UTC.
        /// </summary>
        public static _FILETIME DateTime2FileTime(DateTime dateTime)
        {
            var ticks = dateTime.ToFileTimeUtc();
            return new _FILETIME { dwHighDateTime = (uint)(ticks >> 32), dwLowDateTime = (uint)ticks };
        }

        /// <summary>
        /// A FILETIME that holds a duration, such as the quantum of a request.
        /// </summary>
        public static TimeSpan FileTimeToTimeSpan(_FILETIME fileTime)
        {
            return new TimeSpan(ToTicks(fileTime));
        }

        private static long ToTicks(_FILETIME fileTime)
        {
            return ((long)fileTime.dwHighDateTime << 32) | fileTime.dwLowDateTime;
        }
    }
}
