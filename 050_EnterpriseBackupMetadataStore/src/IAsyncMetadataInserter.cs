/*
 * Declares metadata insertion that takes a factory producing a TransactionScope instead of a
 * ready-made scope.
 */
using System;
using System.Transactions;

namespace Enterprise.Backup.MetadataStore
{
    public interface IAsyncMetadataInserter
    {
        void InsertMetadata(Metadata metadata, Func<TransactionScope> createTransactionScope);
    }
}
