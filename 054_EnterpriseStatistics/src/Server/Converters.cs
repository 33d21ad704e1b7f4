/*
 * Converts a TimeFrame into the PeriodInfo the statistics server reads, giving both bounds as UTC
 * Windows file times.
 */
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics.Server
{
    internal static class Converters
    {
        public static PeriodInfo ToPeriodInfo(TimeFrame timeFrame)
        {
            PeriodInfo periodInfo = new PeriodInfo();
            periodInfo.timeFrom = (ulong)timeFrame.From.ToUniversalTime().ToFileTime();
            periodInfo.timeTo = (ulong)timeFrame.To.ToUniversalTime().ToFileTime();
            // Ticks are already 100-nanosecond units, so a one-hour quantum becomes
            // 36,000,000,000.
            periodInfo.quantum = (ulong)timeFrame.Quantum.Ticks;

            return periodInfo;
        }
    }
}
