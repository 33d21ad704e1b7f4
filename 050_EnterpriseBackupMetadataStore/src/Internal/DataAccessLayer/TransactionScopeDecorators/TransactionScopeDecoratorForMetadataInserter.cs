/*
 * Wraps an IMetadataInserter so that each insert, including whatever the wrapped service does
 * after the row is written, runs inside one transaction scope at the configured isolation level.
 */
using System.Transactions;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    internal sealed class TransactionScopeDecoratorForMetadataInserter : TransactionScopeDecoratorBase<IMetadataInserter>, IMetadataInserter
    {
        public TransactionScopeDecoratorForMetadataInserter(IMetadataInserter wrappedService, IsolationLevel isolationLevel)
            : base(wrappedService, isolationLevel)
        {
        }

        #region IMetadataInserter Members

        public void InsertMetadata(Metadata metadata)
        {
            ExecuteInTransactionScope(() => WrappedService.InsertMetadata(metadata));
        }

        #endregion
    }
}
