/*
 * Creates objects that can be filled with values and then saved.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupObjectInserter
	{
		ISaveableObject CreateSaveableObject();
	}
}
