/*
 * Builds the concrete metadata store. The constructor checks its dependencies, hands them to one
 * MetadataStoreContainer, sets the queue length limit and calls Configure. After that, every
 * facade property returns the matching service held by that container. All property reads and
 * Dispose go to the same container instance, so the facade holds no state of its own beyond it.
 */
using System;
using System.Transactions;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Backup.MetadataStore.Internal.DependencyInjection;
using Enterprise.Backup.MetadataStore.Internal.MetadataValidation;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// An implementation of <see cref="IMetadataStoreFacade"/> aggregating 
    /// all facades from internals.
    /// </summary>
    public class MetadataStoreFacade : IMetadataStoreFacade, IDisposable
    {
        private readonly MetadataStoreContainer _metadataStoreContainer;

        public MetadataStoreFacade(
            IDatabaseConnectionFactory sqlServerConnectionFactory, 
            uint maxMetadataQueueLength,
            IXmlSerializerProvider xmlSerializerProvider,
            IMetadataStoreSchemaDefinitions metadataDefinitions,
            MetadataStoreEventsManager metadataStoreEventsManager)
        {
            // maxMetadataQueueLength is an unsigned value type, so it is not part of this null
            // check, and zero reaches the container unchecked.
            AdvancedGuard.CheckValuesNotNull(
                sqlServerConnectionFactory,
                xmlSerializerProvider,
                metadataDefinitions,
                metadataStoreEventsManager);

            // The object initializer sets MaxMetadataQueueLength after the container is
            // constructed but before Configure runs below, so the limit is already in place when
            // configuration happens.
            _metadataStoreContainer =
                new MetadataStoreContainer(
                    metadataDefinitions,
                    xmlSerializerProvider,
                    metadataStoreEventsManager,
                    sqlServerConnectionFactory)
                    {
                        MaxMetadataQueueLength = maxMetadataQueueLength,
                    };

            // Configure is called only here, in the constructor, so every property below reads
            // from a container that has already been configured. None of the getters call it
            // again.
            _metadataStoreContainer.Configure();
        }

        #region IMetadataStoreFacade Members

        public IAsyncMetadataInserter AsyncMetadataInserter
        {
            get { return _metadataStoreContainer.AsyncMetadataInserter; }
        }

        public IMetadataInserter SyncMetadataInserter
        {
            get { return _metadataStoreContainer.SyncMetadataInserter; }
        }

        public IMetadataProvider MetadataProvider
        {
            get { return _metadataStoreContainer.MetadataProvider; }
        }

        public IMetadataCleaner MetadataCleaner
        {
            get { return _metadataStoreContainer.MetadataCleaner; }
        }

        public IMetadataUpdater MetadataUpdater
        {
            get { return _metadataStoreContainer.MetadataUpdater; }
        }

        /// <summary>
        /// Returns the container's MetadataStoreEventsManager typed as IMetadataStoreEventSource,
        /// so users of this property see only the events and not the manager's other members.
        /// </summary>
        public IMetadataStoreEventSource MetadataStoreEventSource
        {
            get { return _metadataStoreContainer.MetadataStoreEventsManager; }
        }

        public IMetadataStoreVersioner MetadataStoreVersioner
        {
            get { return _metadataStoreContainer.MetadataStoreVersioner; }
        }

        #endregion

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose()
        {
            // will call dispose on all the singletons
            _metadataStoreContainer.Dispose();
        }
    }
}
