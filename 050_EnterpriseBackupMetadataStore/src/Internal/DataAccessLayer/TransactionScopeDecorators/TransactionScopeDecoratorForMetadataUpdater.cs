/*
 * Wraps an IMetadataUpdater so that each update, together with the caller's updateMetadata
 * callback passed through to the wrapped service, executes inside a single transaction scope at
 * the configured isolation level.
 */
using System;
using System.Transactions;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    internal sealed class TransactionScopeDecoratorForMetadataUpdater : TransactionScopeDecoratorBase<IMetadataUpdater>, IMetadataUpdater
    {
        public TransactionScopeDecoratorForMetadataUpdater(IMetadataUpdater wrappedService, IsolationLevel isolationLevel)
            : base(wrappedService, isolationLevel)
        {
        }

        #region IMetadataUpdater Members

        public void UpdateMetadata(int metadataId, Action<Metadata> updateMetadata)
        {
            ExecuteInTransactionScope(() => WrappedService.UpdateMetadata(metadataId, updateMetadata));
        }

        #endregion
    }
}
