/*
 * Spreads percentages over report entries in two passes. First, each entry gets its share of
 * totalCount rounded to one decimal. Then the rounding error is corrected in 0.1 steps, starting
 * with the largest entries. Entries are changed only through the percentageIncreaser callback,
 * which adds to their current value.
 */
namespace Statistics.Reports.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class StatisticsReportHelpers
    {
        private const int Precision = 1;

        private static readonly decimal OneHundredPercent = 100;

        private static readonly decimal Epsilon = 1 / (decimal)Math.Pow(10, Precision);

        public static void CalculatePercentages<TEntry>(
            this IEnumerable<TEntry> entries,
            long totalCount,
            Func<TEntry, long> propertyGetter,
            Func<TEntry, decimal, decimal> percentageIncreaser) where TEntry : class
        {
            var roughSum =
                CalculatePercentagesRoughly(entries, totalCount, propertyGetter, percentageIncreaser);

            AdjustPercentagesToGetExactlyOneHundredPercent(entries, propertyGetter, percentageIncreaser, roughSum);
        }

        private static decimal CalculatePercentagesRoughly<TEntry>(
            IEnumerable<TEntry> entries,
            long totalCount,
            Func<TEntry, long> propertyGetter,
            Func<TEntry, decimal, decimal> percentageIncreaser) where TEntry : class
        {
            var roughSum = 0M;
            decimal perCategoryPercentage;
            foreach (var entry in entries)
            {
                perCategoryPercentage = CalculateRoughPercentage(propertyGetter(entry), totalCount);
                percentageIncreaser(entry, perCategoryPercentage);

                roughSum += perCategoryPercentage;
            }

            return roughSum;
        }

        private static void AdjustPercentagesToGetExactlyOneHundredPercent<TEntry>(
            IEnumerable<TEntry> entries,
            Func<TEntry, long> propertyGetter,
            Func<TEntry, decimal, decimal> percentageIncreaser,
            decimal roughSum) where TEntry : class
        {
            // A zero sum means nothing was counted; correcting it would hand out percentages to
            // empty entries.
            if (roughSum == 0)
            {
                return;
            }

            var remainingPercentage = OneHundredPercent - roughSum;

            if (remainingPercentage == 0)
            {
                return;
            }

            // Example: three entries of 1 out of 3 give 33.3 each, summing to 99.9, so a +0.1 step
            // goes to the first of the largest, making 33.4. Six entries of 1 out of 6 give 16.7
            // each, summing to 100.2, so the first two drop to 16.6.
            var corrector = Math.Sign(remainingPercentage) * Epsilon;

            var sortedEntries = entries.OrderByDescending(propertyGetter);

            // Each entry receives at most one step, in descending count order. OrderByDescending
            // is stable, so entries with equal counts keep their original order.
            foreach (var entry in sortedEntries)
            {
                percentageIncreaser(entry, corrector);
                remainingPercentage -= corrector;

                if (remainingPercentage == 0)
                {
                    break;
                }
            }
        }

        private static decimal CalculateRoughPercentage(long value, long total)
        {
            // A zero total yields 0 for every entry. Math.Round on a decimal rounds midpoints to
            // even, so 6.25 becomes 6.2.
            return total != 0 ? Math.Round(OneHundredPercent * value / total, Precision) : 0;
        }
    }
}
