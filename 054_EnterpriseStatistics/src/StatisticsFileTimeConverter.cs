/*
 * Extension methods that convert between the common FileTime and the _FILETIME structure by
 * copying the high and low parts field for field. Because each method copies the same two parts,
 * converting one way and then back gives the same values.
 */
using Enterprise.Common.Utilities;
using Statistics;

namespace Enterprise.Statistics
{
    public static class StatisticsFileTimeConverter
    {
        public static _FILETIME ToStatisticsFileTime(this FileTime fileTime)
        {
            return new _FILETIME
                       {
                           dwHighDateTime = fileTime.HighDateTime, 
                           dwLowDateTime = fileTime.LowDateTime
                       };
        }

        public static FileTime ToCommonFileTime(this _FILETIME fileTime)
        {
            return new FileTime
                       {
                           HighDateTime = fileTime.dwHighDateTime, 
                           LowDateTime = fileTime.dwLowDateTime
                       };
        }
    }
}
