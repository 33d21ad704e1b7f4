/*
 * Builds the backup adapters from one quarantine backup facade, a typed metadata parser, a clock
 * and a resource provider. Each Create method returns a new instance wired to the matching facade
 * member. Browsers get the metadata provider and cleaner, inserters get the backup inserter
 * together with the parser and clock, and cleaners get the data purger together with the current
 * ConfigSettings.
 */
using QuarantineBackup.Adapters.LegacyInterop;
using Enterprise.Backup;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    public class BackupServiceFactory : IBackupServiceFactory
    {
		private readonly IQuarantineBackupFacade _quarantineBackupFacade;
        private readonly ITypedMetadataParser _typedMetadataParser;
        private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly IResourceProvider _resourceProvider;
        
        public BackupServiceFactory(
			IQuarantineBackupFacade quarantineBackupFacade,
			ITypedMetadataParser typedMetadataParser,
			ICurrentTimeProvider currentTimeProvider,
			IResourceProvider resourceProvider)
        {
			AdvancedGuard.CheckValuesNotNull(new {currentTimeProvider , quarantineBackupFacade , typedMetadataParser , resourceProvider});

			_quarantineBackupFacade = quarantineBackupFacade;
            _typedMetadataParser = typedMetadataParser;
            _currentTimeProvider = currentTimeProvider;
			_resourceProvider = resourceProvider;
        }

        public IBackupObjectStore ObjectStore { get; set; }

        /// <summary>
        /// CreateBackupCleaner passes this value into BackupCleaner, whose constructor guards it
        /// against null, so it must be set before a cleaner is created.
        /// </summary>
        public IBackupConfiguration ConfigSettings { get; set; }

        public IBackupInitializer CreateBackupInitializer()
        {
            return new BackupInitializer();
        }

        public IBackupBrowser CreateBackupBrowser()
        {
            return new BackupBrowser(
				_quarantineBackupFacade.MetadataProvider,
				_quarantineBackupFacade.MetadataCleaner,
				_resourceProvider);
        }

        public IBackupObjectInserter CreateBackupObjectInserter(string metadataXmlPath)
        {
            // The three dependencies are bundled once per inserter and then shared by every
            // saveable object that inserter creates.
            return new BackupObjectInserter(
                new SaveableObjectArguments(
                    _quarantineBackupFacade.QuarantineBackupInserter,
                    _typedMetadataParser,
                    _currentTimeProvider));
        }

        /// <summary>
        /// The configuration is taken from ConfigSettings at the moment of the call, not when the
        /// factory was constructed.
        /// </summary>
        public IBackupCleaner CreateBackupCleaner()
        {
            return new BackupCleaner(
                _quarantineBackupFacade.QuarantineBackupDataPurger,
                ConfigSettings);
        }
    }
}
