/*
 * Wraps an IMetadataProvider so that each read (the single lookup, the paged query and the
 * statistics) runs inside a transaction scope at the configured isolation level and returns the
 * wrapped result unchanged. Around the SQL Server provider, this places the count query and the
 * page query of one GetMetadata call inside the same scope.
 */
using System.Transactions;
using Enterprise.Backup.MetadataStore.MetadataFiltering;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    internal sealed class TransactionScopeDecoratorForMetadataProvider : TransactionScopeDecoratorBase<IMetadataProvider>, IMetadataProvider
    {
        public TransactionScopeDecoratorForMetadataProvider(IMetadataProvider wrappedService, IsolationLevel isolationLevel) : base(wrappedService, isolationLevel)
        {
        }

        #region IMetadataProvider Members

        public Metadata GetMetadataById(int metadataId)
        {
            return ExecuteInTransactionScope(()=>WrappedService.GetMetadataById(metadataId));
        }

        public MetadataProvidingResult GetMetadata(MetadataProvidingCriteria metadataProvidingCriteria)
        {
            return ExecuteInTransactionScope(() => WrappedService.GetMetadata(metadataProvidingCriteria));
        }

        public StatisticsCalculationResult[] CalculateStatistics(StatisticsCalculationParameters statisticsCalculationParameters)
        {
            return ExecuteInTransactionScope(() => WrappedService.CalculateStatistics(statisticsCalculationParameters));
        }

        #endregion
    }
}
