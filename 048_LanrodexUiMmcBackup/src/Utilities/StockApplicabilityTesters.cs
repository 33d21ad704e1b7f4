using System.Collections.Generic;
using System.Linq;
using BackupServices.ClientFacade;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Lanrodex.Ui.Mmc.Backup.Model;
using QuarantineMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata.TypedQuarantineMetadata;
using QuarantinedObjectVerdict = QuarantineBackup.Adapters.VerdictCodes;

namespace Lanrodex.Ui.Mmc.Backup.Utilities
{
    /// <summary>
    /// Contains most common ways of determining if a <see cref="IContextActionsProvider"/>
    /// class should be applicable depending on the number of selected rows and their content,
    /// for more complicated cases the new method on <see cref="StockApplicabilityTesters"/> should be created.
    /// </summary>
    public static class StockApplicabilityTesters
    {
        /// <summary>
        /// <para>
        /// Returns applicability tester that considers <see cref="IContextActionsProvider"/> always applicable.
        /// </para>
        /// <para>Example:</para>
        /// <code>
        /// var providerForConst = new WhenThenContextActionsProvider()
        ///                            .When(() => StockApplicabilityTesters.AlwaysTrue).Then(() =&gt; barButton);
        /// </code>
        /// </summary>
        public static System.Predicate<IEnumerable<QuarantineMetadata>> AlwaysTrue
        {
            // Ignores the rows, so it is true even for null or empty selections.
            get { return rows => true; }
        }

        /// <summary>
        /// <para>
        /// Returns a predicate that checks if the number of selected object is exactly one.
        /// </para>
        /// <para>Example:</para>
        /// <code>
        /// var providerForConst = new WhenThenContextActionsProvider()
        ///                            .When(() => StockApplicabilityTesters.IsExactlyOneObject).Then(() =&gt; barButton);
        /// </code>
        /// </summary>
        public static System.Predicate<IEnumerable<QuarantineMetadata>> IsExactlyOneObject
        {
            get
            {
                // Count() walks the whole sequence, so a lazy selection is enumerated in full.
                return rows => rows != null && rows.Count() == 1;
            }
        }

        /// <summary>
        /// <para>
        /// Returns applicability tester that checks if the rule of the infected object has "REPORT" verdict.
        /// </para>
        /// <para>Example:</para>
        /// <code>
        /// var deleteAndReportProvider = new WhenThenContextActionsProvider()
        ///                                   .When(() =&gt; StockApplicabilityTesters.ObjectsForAnalysis)
        ///                                   .Then(() =&gt; deleteAndReportAction);
        /// </code>
        /// </summary>
        public static System.Predicate<IEnumerable<QuarantineMetadata>> ObjectsForAnalysis
        {
            get
            {
                // All() is true for an empty selection, so an empty non-null selection counts as
                // being for analysis. A null Payload would throw.
                return metadatas => metadatas != null
                                    && metadatas.All(metadata => metadata.Payload.Verdict == QuarantinedObjectVerdict.Suspicious);
            }
        }

        /// <summary>
        /// <para>
        /// Returns applicability tester that checks if the specified
        /// metadata on the selected rows contain the specified value.
        /// </para>
        /// <para>Example:</para>
        /// <code>
        /// var onlyForBlacklistProvider = new WhenThenContextActionsProvider()
        ///                                    .When(() =&gt; StockApplicabilityTesters.ColumnShouldAlwaysHaveValue(
        ///                                        QuarantineMetadataPropertyNames.VerdictName, (long)QuarantinedObjectVerdict.LocalBlacklist))
        ///                                    .Then(() =&gt; onlyForBlacklistActions);
        /// </code>
        /// </summary>
        public static System.Predicate<IEnumerable<QuarantineMetadata>> ColumnShouldAlwaysHaveValue(
            string cultureNeutralColumnName, object value)
        {
            // Written as "no row differs". It is true for an empty selection and throws for null
            // rows. Equals compares boxed values, so a long test value never matches an int
            // metadata value.
            return
                rows => !rows.Any(
                    row => !Equals(row.GetMetadataValue(cultureNeutralColumnName), value));
        }

        /// <summary>
        /// <para>
        /// Returns applicability tester that checks if the specified
        /// metadata on the selected rows is null.
        /// </para>
        /// <para>Example:</para>
        /// <code>
        /// var objectsThatWerentRestoredProvider = new WhenThenContextActionsProvider()
        ///                                             .When(() =&gt;
        ///                                                    StockApplicabilityTesters.ColumnShouldBeNull(QuarantineMetadataPropertyNames.EventDateTimeName))
        ///                                             .Then(() =&gt; restoreAction);
        /// </code>
        /// </summary>
        public static System.Predicate<IEnumerable<QuarantineMetadata>> ColumnShouldBeNull(string cultureNeutralColumnName)
        {
            // Both null and DBNull count as null. An empty selection passes, and a null sequence
            // throws.
            return
                rows => !rows.Any(
                    row => row.GetMetadataValue(cultureNeutralColumnName) != null && row.GetMetadataValue(cultureNeutralColumnName) != System.DBNull.Value);
        }
    }
}
