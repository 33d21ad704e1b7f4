using System;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Converts between the Windows FILETIME (100-nanosecond intervals since 1601-01-01 UTC, split
    /// in two 32-bit halves) and DateTime.
    /// </summary>
    public static class FiletimeConverter
    {
        /// <summary>
        /// A FILETIME as a UTC DateTime; zero (no date) gives DateTime.MinValue.
        /// </summary>
        public static DateTime FileTime2DateTime(FileTime fileTime)
        {
            var ticks = ((long)fileTime.HighDateTime << 32) | fileTime.LowDateTime;
            return ticks == 0 ? DateTime.MinValue : DateTime.FromFileTimeUtc(ticks);
        }

        /// <summary>
        /// A DateTime as a FILETIME; a date before 1601 (DateTime.MinValue, default) gives zero.
        /// </summary>
        public static FileTime DateTime2FileTimeDefault(DateTime dateTime)
        {
            var ticks = dateTime.ToUniversalTime() < DateTime.FromFileTimeUtc(0) ? 0L : dateTime.ToFileTimeUtc();
            return new FileTime { HighDateTime = (uint)(ticks >> 32), LowDateTime = (uint)ticks };
        }
    }
}
