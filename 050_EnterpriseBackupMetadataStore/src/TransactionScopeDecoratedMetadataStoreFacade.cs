/*
 * Wraps another IMetadataStoreFacade so that the synchronous inserter, provider, cleaner, updater
 * and versioner come back wrapped in transaction scope decorators that all use one isolation
 * level. The asynchronous inserter and the event source pass through unwrapped. Each wrapped
 * getter builds a new decorator on every read, around whatever the inner facade returns at that
 * moment.
 */
using System.Transactions;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    public class TransactionScopeDecoratedMetadataStoreFacade : IMetadataStoreFacade
    {
        private readonly IMetadataStoreFacade _metadataStoreFacade;
        private readonly System.Transactions.IsolationLevel _isolationLevel;

        public TransactionScopeDecoratedMetadataStoreFacade(
            IMetadataStoreFacade metadataStoreFacade,
            IsolationLevel isolationLevel)
        {
            AdvancedGuard.CheckValuesNotNull(metadataStoreFacade);

            _metadataStoreFacade = metadataStoreFacade;
            _isolationLevel = isolationLevel;
        }

        #region IMetadataStoreFacade Members

        /// <summary>
        /// This is returned without a decorator, because its InsertMetadata already takes a
        /// transaction scope factory from the caller.
        /// </summary>
        public IAsyncMetadataInserter AsyncMetadataInserter
        {
            get { return _metadataStoreFacade.AsyncMetadataInserter; }
        }

        public IMetadataInserter SyncMetadataInserter
        {
            get
            {
                // A new decorator is created on each read, so two reads of this property return
                // two distinct objects wrapping the inner inserter.
                return new TransactionScopeDecoratorForMetadataInserter(
                    _metadataStoreFacade.SyncMetadataInserter,
                    _isolationLevel);
            }
        }

        public IMetadataProvider MetadataProvider
        {
            get
            {
                return new TransactionScopeDecoratorForMetadataProvider(
                    _metadataStoreFacade.MetadataProvider,
                    _isolationLevel);
            }
        }

        public IMetadataCleaner MetadataCleaner
        {
            get
            {
                return new TransactionScopeDecoratorForMetadataCleaner(
                    _metadataStoreFacade.MetadataCleaner,
                    _isolationLevel);
            }
        }

        public IMetadataUpdater MetadataUpdater
        {
            get
            {
                return new TransactionScopeDecoratorForMetadataUpdater(
                    _metadataStoreFacade.MetadataUpdater,
                    _isolationLevel);
            }
        }

        /// <summary>
        /// This is passed through unchanged, so subscribers attach directly to the inner facade's
        /// event source.
        /// </summary>
        public IMetadataStoreEventSource MetadataStoreEventSource
        {
            get { return _metadataStoreFacade.MetadataStoreEventSource; }
        }

        public IMetadataStoreVersioner MetadataStoreVersioner
        {
            get
            {
                // The versioner is wrapped like the data services, so UpgradeToCurrentVersion and
                // CanWorkWithCurrentVersion are reached through the decorator with the same
                // isolation level.
                return new TransactionScopeDecoratorForMetadataStoreVersioner(
                    _metadataStoreFacade.MetadataStoreVersioner,
                    _isolationLevel);
            }
        }

        #endregion
    }
}
