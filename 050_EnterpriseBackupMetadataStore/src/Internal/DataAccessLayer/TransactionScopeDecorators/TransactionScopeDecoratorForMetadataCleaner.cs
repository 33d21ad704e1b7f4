/*
 * Wraps an IMetadataCleaner so that the single-row deletion and the bulk per-instance deletion
 * each run inside their own transaction scope, at the isolation level given to the constructor.
 * Arguments are passed to the wrapped service unchanged.
 */
using System;
using System.Transactions;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    public class TransactionScopeDecoratorForMetadataCleaner : TransactionScopeDecoratorBase<IMetadataCleaner>, IMetadataCleaner
    {
        public TransactionScopeDecoratorForMetadataCleaner(IMetadataCleaner wrappedService, IsolationLevel isolationLevel) : base(wrappedService, isolationLevel)
        {
        }

        #region IMetadataCleaner Members

        public void DeleteMetadata(int metadataId)
        {
            ExecuteInTransactionScope(() => WrappedService.DeleteMetadata(metadataId) );
        }

        public void QuietlyDeleteAllMetadataFromInstance(Guid instanceId)
        {
            ExecuteInTransactionScope(() => WrappedService.QuietlyDeleteAllMetadataFromInstance(instanceId) );
        }

        #endregion
    }
}
