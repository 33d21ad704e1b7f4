/*
 * Computes a one-row summary of the metadata that matches a filter: the number of records and the
 * sum of their RoundedSize column, requested together in one statistics call. The purger uses this
 * summary to bound its enumeration and to judge how much data remains after its deletions.
 */
using System.Linq;
using Enterprise.Backup.Helpers;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup
{
    /// <summary>
    /// Стандартные запросы к хранилищу метаданных
    /// </summary>
    public static class StandardMetedataRequests
    {
        /// <summary>
        /// Возвращает краткий объем хранилища метаданным, соответствующим заданному выражению фильтрации
        /// </summary>
        /// <param name="metadataProvider">Поставщик метаданных</param>
        /// <param name="metadataFilteringExpression">Выражение фильтрации данных</param>
        /// <returns>Краткий объем хранилища</returns>
        public static BriefMetadataStatistics GetBriefCollectionSummary(IMetadataProvider metadataProvider, MetadataFilteringExpression metadataFilteringExpression)
        {
            AdvancedGuard.CheckValuesNotNull(new { metadataProvider, metadataFilteringExpression });

            var allObjects = new StatisticsCalculationField("*", StatisticsFunctions.Count);
            var roundedSize = new StatisticsCalculationField("RoundedSize", StatisticsFunctions.Sum);

            StatisticsCalculationResult[] result = metadataProvider.CalculateStatistics(
                new StatisticsCalculationParameters(new[] { allObjects, roundedSize }, metadataFilteringExpression));
            // An empty statistics result means nothing matched, and it is reported as zero objects
            // and zero size.
            if (!result.Any())
            {
                return new BriefMetadataStatistics(0, 0);
            }

            // Single throws if the provider returns more than one row, so a grouped statistics
            // result fails here.
            StatisticsCalculationResult maximumCalculationResult = result.Single();

            return new BriefMetadataStatistics(
                maximumCalculationResult.GetFieldResult<uint>(allObjects),
                maximumCalculationResult.GetFieldResult<ulong>(roundedSize));
        }
    }
}
