/*
 * Turns raw statistics items into named report entries by summing Count and Size over the items
 * whose verdict code is in a given set. The single-verdict method converts the enum value to its
 * integer code and localized name, then delegates to the several-verdicts method. That method does
 * the filtering and accumulates into one new entry.
 */
namespace Statistics.Reports.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Enterprise.Common;
    using Enterprise.Common.Localizing;

    public static class StatisticsReportModelUtils
    {
        public static StandardReportEntry AggregateReportItemsByVerdict<TVerdictEnumeration>(
            GenericReportStatisticsDataItemContainer<ScanResultReportStatisticsDataItem> itemContainer,
            TVerdictEnumeration verdict,
            IResourceProvider resourceProvider,
            IFormatProvider regionalSettingsProvider)
            where TVerdictEnumeration : struct
        {
            AdvancedGuard.CheckValuesNotNull(itemContainer, resourceProvider);

            // Convert.ToInt32 yields the enum's numeric value, which matches the int Verdict
            // stored on items.
            return
                AggregateReportItemsBySeveralVerdicts(
                    itemContainer,
                    new[] { Convert.ToInt32(verdict) },
                    EnumValueLocalizer.GetLocalizedValue<TVerdictEnumeration>(verdict, resourceProvider),
                    resourceProvider,
                    regionalSettingsProvider);
        }

        public static StandardReportEntry AggregateReportItemsBySeveralVerdicts(
            GenericReportStatisticsDataItemContainer<ScanResultReportStatisticsDataItem> itemContainer,
            IEnumerable<int> verdictCodes,
            string reportEntryName,
            IResourceProvider resourceProvider,
            IFormatProvider regionalSettingsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(itemContainer, verdictCodes, reportEntryName, resourceProvider, regionalSettingsProvider);

            var category = new StandardReportEntry(resourceProvider, regionalSettingsProvider)
                               {
                                   Name = reportEntryName
                               };

            // Aggregate seeds with the new entry and updates it for each matching item. For
            // example, items (verdict 1, count 2, size 100) and (verdict 3, count 1, size 50) with
            // codes {1, 3} give Count 3 and Size 150. With no match the entry is returned at zero,
            // and duplicate codes do not count an item twice, since Any checks each item once.
            return
                itemContainer.Items
                    .Where(item => verdictCodes.Any(verdictCode => item.Verdict == verdictCode))
                    .Aggregate(category, AccumulateCountAndSize);
        }

        private static StandardReportEntry AccumulateCountAndSize(StandardReportEntry category, ScanResultReportStatisticsDataItem item)
        {
            category.Count += item.Count;
            // Size goes through its setter, so SizeInMegabytes is rebuilt after each added item.
            category.Size += item.Size;

            return category;
        }
    }
}
