/*
 * Holds the object store and configuration, and creates the initializer, the browser, an inserter
 * for a given metadata XML path, and the cleaner.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupServiceFactory
	{
		IBackupObjectStore ObjectStore { get; set; }

		IBackupConfiguration ConfigSettings { get; set; }

		IBackupInitializer CreateBackupInitializer();

		IBackupBrowser CreateBackupBrowser();

		IBackupObjectInserter CreateBackupObjectInserter(string metadataXmlPath);

		IBackupCleaner CreateBackupCleaner();
	}
}
