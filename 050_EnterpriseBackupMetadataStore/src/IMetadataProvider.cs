/*
 * Declares read access to stored metadata: lookup of one item by id, retrieval by criteria, and
 * statistics returned as an array of StatisticsCalculationResult.
 */
using Enterprise.Backup.MetadataStore.MetadataFiltering;

namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataProvider
    {
        Metadata GetMetadataById(int metadataId);

        MetadataProvidingResult GetMetadata(MetadataProvidingCriteria metadataProvidingCriteria);

        StatisticsCalculationResult[] CalculateStatistics(StatisticsCalculationParameters statisticsCalculationParameters);
    }
}
