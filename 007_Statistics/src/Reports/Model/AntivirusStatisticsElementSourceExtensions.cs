/*
 * Builds a predicate that keeps only statistics items whose integer Source equals the numeric
 * value of the given source.
 */
namespace Statistics.Reports.Model
{
    using System;

    using BusinessRules.Antivirus;

    public static class AntivirusStatisticsElementSourceExtensions
    {
        public static Predicate<ScanResultReportStatisticsDataItem> MakeFilter(this AntivirusStatisticsElementSource source)
        {
            return item => item.Source == (int)source;
        }
    }
}
