/*
 * Read-only backup settings: the SQL server and database names, storage limits, queue size, and
 * the number of insertion attempts and the interval between them.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupConfiguration
	{
		string SqlServerName { get; }
		string DatabaseName { get; }
		ulong MaxNumberOfStoredObjects { get; }
		int MaxDaysSpentInStorage { get; }
		ulong MaxStorageSize { get; }
		int MaxPendingObjectsInQueue { get; }
		uint ObjectInsertionAttemptsNumber { get; }
		uint IntervalBetweenObjectInsertionAttempts { get; }
	}
}
