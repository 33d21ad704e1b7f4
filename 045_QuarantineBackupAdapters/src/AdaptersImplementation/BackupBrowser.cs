/*
 * Finds one quarantined object by its id through the metadata provider and wraps the stored
 * metadata in a QuarantinedObject. That object also keeps the metadata cleaner and this browser.
 * BackupServiceFactory builds the browser from the facade's provider and cleaner.
 */
using QuarantineBackup.Adapters.LegacyInterop;
using Enterprise.Common;
using Enterprise.Backup;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common.Localizing;
using Enterprise.Backup.Helpers;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    internal class BackupBrowser : IBackupBrowser
    {
		private readonly IQuarantineBackupMetadataProvider _metadataProvider;
        private readonly IMetadataCleaner _metadataCleaner;
        
        public BackupBrowser(IQuarantineBackupMetadataProvider metadataProvider, IMetadataCleaner metadataCleaner, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new {metadataProvider , metadataCleaner});

            _metadataProvider = metadataProvider;
            _metadataCleaner = metadataCleaner;
        }

        public IQuarantinedObject GetObjectById(long objectId)
        {
            // The long id is narrowed to int for the provider lookup. When no metadata comes back,
            // the lambda supplies a MissingBackupObjectException that carries the original long
            // id.
            StoreMetadata storeMetadata = Guard.GetNotNull(_metadataProvider.GetStoreMetadataById((int) objectId), () =>
                new MissingBackupObjectException(objectId));
            return new QuarantinedObject(storeMetadata, _metadataCleaner, this);
        }
    }
}
