/*
 * Callbacks reporting inserted, failed and deleted object counts with their disk sizes, plus error
 * codes with descriptions.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupEventsListener
	{
		void OnObjectsInserted(int objectsNum, ulong SizeOnDisk);

		void OnObjectsInsertionFailure(uint objectsNum);

		void OnObjectsDeleted(uint objectsNum, ulong SizeOnDisk);

		void OnErrorOccured(int errorCode, string description);
	}
}
