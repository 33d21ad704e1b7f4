/*
 * Builds the standard antivirus report model for one period of scan statistics. The base
 * constructor runs first and drops every item that belongs to another source. Matching items are
 * then grouped by verdict into clean and disinfected entries, plus two consolidated categories
 * whose children are per-verdict entries. Total sums those four parts, and percentages are then
 * spread over the top-level entries and every child, with a rounding correction toward a 100
 * percent sum. Every aggregation reads StatisticsItems.Single(), so the data must hold exactly one
 * container.
 */
namespace Statistics.Reports.Model
{
    using System;
    using System.Linq;

    using Enterprise.Common.Localizing;

    public class AntivirusStandardReport : StatisticsReportModelBase
    {
        /// <summary>
        /// Verdict codes that are merged into one processing-error child of the unprocessed
        /// category instead of being listed one by one. They are kept as ints because
        /// AggregateReportItemsBySeveralVerdicts compares raw codes.
        /// </summary>
        private static readonly int[] ProcessingErrorVerdicts =
            {
                (int)AntivirusStatisticsVerdict.ArchiveErrorVerdict, 
                (int)AntivirusStatisticsVerdict.ArchiveZipBombAttackVerdict,
                (int)AntivirusStatisticsVerdict.ObjectIsTooBigVerdict,
                (int)AntivirusStatisticsVerdict.ObjectIsTooDeeplyPackedVerdict, 
                (int)AntivirusStatisticsVerdict.SignatureBreachVerdict,
                (int)AntivirusStatisticsVerdict.ProcessingErrorVerdict
            };

        /// <summary>
        /// Any call ends in an exception, so instances come only from the constructor that takes
        /// statistics data.
        /// </summary>
        public AntivirusStandardReport()
            : base(null, null, null)
        {
            throw new NotSupportedException("AntivirusStandardReport is not supposed to be deserialized.");    
        }

        /// <summary>
        /// When this body runs, the base constructor has already removed every item whose Source
        /// differs from source, so each aggregation below sees only that source's items. The four
        /// parts must all be filled before CalculateTotalAndPercentages sums them.
        /// </summary>
        public AntivirusStandardReport(ScanResultReportStatisticsData reportStatisticsData, StatisticsReportModelBaseParameters parameters, BusinessRules.Antivirus.AntivirusStatisticsElementSource source)
            : base(reportStatisticsData, parameters, source.MakeFilter())
        {
            this.CleanObjects = new StandardReportEntry(Parameters.ResourceProvider, Parameters.RegionalSettingsProvider);
            this.DisinfectedObjects = new StandardReportEntry(Parameters.ResourceProvider, Parameters.RegionalSettingsProvider);
            this.NonDisinfectedObjects = new AntivirusStandardReportConsolidatedCategory();
            this.UnprocessedObjects = new AntivirusStandardReportConsolidatedCategory();
            this.Total = new StandardReportEntry(Parameters.ResourceProvider, Parameters.RegionalSettingsProvider);

            // Sums Count and Size over all items with the clean verdict. With no such items, the
            // entry still exists with Count 0 and Size 0.
            CleanObjects = StatisticsReportModelUtils.AggregateReportItemsByVerdict<AntivirusStatisticsVerdict>(
                this.ReportStatisticsData.StatisticsItems.Single(),
                AntivirusStatisticsVerdict.CleanObjectVerdict,
                this.Parameters.ResourceProvider,
                this.Parameters.RegionalSettingsProvider);

            DisinfectedObjects = StatisticsReportModelUtils.AggregateReportItemsByVerdict<AntivirusStatisticsVerdict>(
                this.ReportStatisticsData.StatisticsItems.Single(),
                AntivirusStatisticsVerdict.DisinfectedObjectVerdict,
                this.Parameters.ResourceProvider,
                this.Parameters.RegionalSettingsProvider);

            // Each of the four verdicts becomes its own child entry in array order, even when it
            // has no items, so this category always has four children.
            NonDisinfectedObjects = SelectConsolidatedReportCategory(
                ResourcesStringsResourceProviderHelper.GetString_Statistics_Antivirus_NonAffectedObjects(Parameters.ResourceProvider),
                this.ReportStatisticsData,
                new[]
                { 
                    AntivirusStatisticsVerdict.InfectedObjectVerdict, 
                    AntivirusStatisticsVerdict.SuspectedObjectVerdict,
                    AntivirusStatisticsVerdict.ProtectedObjectVerdict,
                    AntivirusStatisticsVerdict.CorruptedObjectVerdict
                });

            UnprocessedObjects = SelectUnprocessedCategories(ReportStatisticsData);

            // Runs last, because the total reads all four parts filled above.
            CalculateTotalAndPercentages(ResourcesStringsResourceProviderHelper.GetString_Statistics_Antivirus_Total(Parameters.ResourceProvider));
        }

        public StandardReportEntry CleanObjects { get; set; }

        public StandardReportEntry DisinfectedObjects { get; set; }

        public AntivirusStandardReportConsolidatedCategory NonDisinfectedObjects { get; set; }

        public AntivirusStandardReportConsolidatedCategory UnprocessedObjects { get; set; }

        public StandardReportEntry Total { get; set; }

        /// <summary>
        /// Order matters here: CalculatePercentages divides by Total.Count, so Total has to be
        /// replaced first.
        /// </summary>
        private void CalculateTotalAndPercentages(string totalCategoryName)
        {
            this.Total = this.CalculateTotal(totalCategoryName);
            this.CalculatePercentages();
        }

        /// <summary>
        /// Builds three children in this order: the license verdict, the bases verdict, then one
        /// entry that merges all ProcessingErrorVerdicts codes under a single localized name.
        /// </summary>
        private AntivirusStandardReportConsolidatedCategory SelectUnprocessedCategories(ScanResultReportStatisticsData source)
        {
            var result = 
                SelectConsolidatedReportCategory(
                    ResourcesStringsResourceProviderHelper.GetString_Statistics_Antivirus_NonProcessedObjects(Parameters.ResourceProvider),
                    source,
                    new[]
                    { 
                        AntivirusStatisticsVerdict.LicenseViolationVerdict,
                        AntivirusStatisticsVerdict.BasesFailureVerdict
                    });

            result.ChildCategories.Add(
                StatisticsReportModelUtils.AggregateReportItemsBySeveralVerdicts(
                        source.StatisticsItems.Single(),
                        ProcessingErrorVerdicts,
                        ResourcesStringsResourceProviderHelper.GetString_Statistics_Antivirus_ProcessingError(Parameters.ResourceProvider),
                        this.Parameters.ResourceProvider,
                        this.Parameters.RegionalSettingsProvider));

            return result;
        }

        /// <summary>
        /// ToList builds the children eagerly as a List. The list can then be extended afterwards,
        /// as SelectUnprocessedCategories does, and is not re-aggregated on each enumeration.
        /// </summary>
        private AntivirusStandardReportConsolidatedCategory SelectConsolidatedReportCategory(
            string categoryName,
            ScanResultReportStatisticsData data,
            System.Collections.Generic.IEnumerable<AntivirusStatisticsVerdict> verdicts)
        {
            return new AntivirusStandardReportConsolidatedCategory
                       {
                           Name = categoryName,
                           ChildCategories = verdicts.Select(
                               verdict =>
                               StatisticsReportModelUtils.AggregateReportItemsByVerdict<AntivirusStatisticsVerdict>(
                                   data.StatisticsItems.Single(),
                                   verdict,
                                   this.Parameters.ResourceProvider,
                                   this.Parameters.RegionalSettingsProvider))
                         .ToList()
                   };
        }

        /// <summary>
        /// Adds up the four parts. For example, 5 clean, 2 disinfected, non-disinfected children
        /// 1+0+0+0 and unprocessed children 1+0+2 give a Count of 11.
        /// </summary>
        private StandardReportEntry CalculateTotal(string totalCategoryName)
        {
            var result =
                new StandardReportEntry(Parameters.ResourceProvider, Parameters.RegionalSettingsProvider)
                    {
                        Name = totalCategoryName,
                        Count =
                            CleanObjects.Count + DisinfectedObjects.Count + NonDisinfectedObjects.GetTotalCount() +
                            UnprocessedObjects.GetTotalCount(),
                        Size =
                            CleanObjects.Size + DisinfectedObjects.Size + NonDisinfectedObjects.GetTotalSize() +
                            UnprocessedObjects.GetTotalSize(),
                        Percentage = 100.0M
                    };

            // An empty report shows 0% for the total rather than 100%. This matches the child
            // entries, which all stay at 0 when the total count is zero.
            if (result.Count == 0)
            {
                result.Percentage = 0;
            }

            return result;
        }

        private void CalculatePercentages()
        {
            var allReportEntries = this.GetAllReportEntriesAsSingleEnumerable();

            // Total is not in this list, so it keeps the fixed value set in CalculateTotal. The
            // other entries start at Percentage 0, and the increaser adds to that.
            allReportEntries.CalculatePercentages(
                this.Total.Count, entry => entry.Count, (entry, value) => entry.Percentage += value);
        }

        /// <summary>
        /// Yields the clean and disinfected entries followed by every child of the two consolidated
        /// categories; the categories themselves get no percentage. The sequence is lazy but
        /// returns the same entry objects on each enumeration, which the two-pass percentage
        /// calculation relies on.
        /// </summary>
        private System.Collections.Generic.IEnumerable<StandardReportEntry> GetAllReportEntriesAsSingleEnumerable()
        {
            var allReportEntries =
                new[] { this.CleanObjects, this.DisinfectedObjects }
                    .Concat(this.NonDisinfectedObjects.ChildCategories)
                    .Concat(this.UnprocessedObjects.ChildCategories);
            
            return allReportEntries;
        }
    }
}
