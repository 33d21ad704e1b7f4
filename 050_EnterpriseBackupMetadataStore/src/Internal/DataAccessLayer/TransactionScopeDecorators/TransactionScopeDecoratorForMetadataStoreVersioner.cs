/*
 * Wraps an IMetadataStoreVersioner so that both the version check and the upgrade run in a
 * transaction scope at the configured isolation level. Even a read of CanWorkWithCurrentVersion
 * opens a new scope on every access.
 */
using System.Transactions;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    internal sealed class TransactionScopeDecoratorForMetadataStoreVersioner : TransactionScopeDecoratorBase<IMetadataStoreVersioner>, IMetadataStoreVersioner
    {
        public TransactionScopeDecoratorForMetadataStoreVersioner(IMetadataStoreVersioner wrappedService, IsolationLevel isolationLevel) : base(wrappedService, isolationLevel)
        {
        }

        #region IMetadataStoreVersioner Members

        public bool CanWorkWithCurrentVersion
        {
            get { return ExecuteInTransactionScope(() => WrappedService.CanWorkWithCurrentVersion); }
        }

        public bool UpgradeToCurrentVersion(string upgradeScriptSteps)
        {
            return ExecuteInTransactionScope(() => WrappedService.UpgradeToCurrentVersion(upgradeScriptSteps));
        }

        #endregion
    }
}
