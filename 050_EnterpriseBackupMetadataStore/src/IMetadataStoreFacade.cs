/*
 * Gathers the metadata store's services behind one entry point, namely both inserters, reading,
 * deleting, updating, event subscription and database version checks, each exposed as a read-only
 * property.
 */
using Enterprise.Backup.MetadataStore.Events;

namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataStoreFacade
    {
        IAsyncMetadataInserter AsyncMetadataInserter { get; }

        IMetadataInserter SyncMetadataInserter { get; }

        IMetadataProvider MetadataProvider { get; }

        IMetadataCleaner MetadataCleaner { get; }

        IMetadataUpdater MetadataUpdater { get; }

        IMetadataStoreEventSource MetadataStoreEventSource { get; }

        IMetadataStoreVersioner MetadataStoreVersioner { get; }
    }
}
