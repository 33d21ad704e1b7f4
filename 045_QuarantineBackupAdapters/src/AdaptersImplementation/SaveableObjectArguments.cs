/*
 * Carries the three dependencies that every saveable object needs, checks them for null once, and
 * keeps them unchangeable after construction.
 */
using Enterprise.Backup;
using Enterprise.Common;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    public sealed class SaveableObjectArguments
    {
		public SaveableObjectArguments(
			IQuarantineBackupInserter quarantineBackupInserter,
			ITypedMetadataParser typedMetadataParser,
			ICurrentTimeProvider currentTimeProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new {quarantineBackupInserter , typedMetadataParser , currentTimeProvider});
			QuarantineBackupInserter = quarantineBackupInserter;
			TypedMetadataParser = typedMetadataParser;
			CurrentTimeProvider = currentTimeProvider;
		}
		
		/// <summary>
		/// The setters are private, so the bundle shared by BackupObjectInserter's objects cannot
		/// be rewired after creation.
		/// </summary>
		public IQuarantineBackupInserter QuarantineBackupInserter { get; private set; }
		public ITypedMetadataParser TypedMetadataParser { get; private set; }
		public ICurrentTimeProvider CurrentTimeProvider { get; private set; }
    }
}
