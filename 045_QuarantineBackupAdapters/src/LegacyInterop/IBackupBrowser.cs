/*
 * Looks up a quarantined object by its numeric ID.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupBrowser
	{
		IQuarantinedObject GetObjectById(long objectId);
	}
}
