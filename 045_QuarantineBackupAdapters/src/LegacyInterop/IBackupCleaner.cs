/*
 * Holds limits on object count, days in storage and storage size, plus an object fetcher and
 * overall statistics; deletes superfluous objects while reporting to a listener, and can be
 * stopped.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupCleaner
	{
		ulong MaxNumberOfStoredObjects { get; set; }

		int MaxDaysInStorage { get; set; }

		ulong OptimalStorageSize { get; set; }

		IQuarantinedObjectsFetcher ObjectFetcher { get; set; }

		IBackupOverallStatistics OverallStatistics { get; set; }

		void DeleteSuperfluousObjects(IBackupEventsListener listener);

		void Stop();
	}
}
