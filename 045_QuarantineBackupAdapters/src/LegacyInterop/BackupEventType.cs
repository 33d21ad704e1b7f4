/*
 * Kinds of backup events; each value is a distinct power of two.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum BackupEventType
	{
		ErrorsOccured = 4,
		ObjectsAdded = 1,
		ObjectsDeleted = 2,
	}
}
