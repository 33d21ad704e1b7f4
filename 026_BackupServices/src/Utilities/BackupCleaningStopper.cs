/*
 * Listens to cleaner events and accumulates deletion counts and freed space into a history. After
 * each deletion or error it refreshes the elapsed time and asks the supplied predicate whether to
 * call the stop action. Insertion events throw, because cleaning never inserts.
 */
using System;
using Enterprise.Common;
using QuarantineBackup.Adapters.LegacyInterop;

namespace BackupServices.Utilities
{
	public class BackupCleaningStopper: IBackupEventsListener
	{
		private readonly Action _stopCleaning;
		private readonly Func<BackupCleaningHistory, bool> _cleanerShouldStop;
		private readonly DateTime _cleaningStartTime;
		private BackupCleaningHistory _history;
		private readonly ICurrentTimeProvider _currentTimeProvider;

		public BackupCleaningStopper(Action stopCleaning, Func<BackupCleaningHistory, bool> cleanerShouldStop, ICurrentTimeProvider currentTimeProvider)
		{
			AdvancedGuard.CheckValuesNotNull(currentTimeProvider, stopCleaning, cleanerShouldStop);
		
			_stopCleaning = stopCleaning;
			_cleanerShouldStop = cleanerShouldStop;
			_currentTimeProvider = currentTimeProvider;
			// The start time is taken at construction, so the stopper should be created just
			// before cleaning begins.
			_cleaningStartTime = _currentTimeProvider.GetCurrentUtcTime();
		}

		public void OnErrorOccured(int errorCode, string description)
		{
			// An error records nothing, but it still gives the stop check a chance to run.
			StopCleaningIfRequired();
		}

		public void OnObjectsDeleted(uint objectsNum, ulong sizeOnDisk)
		{
			_history.DeleteCount += objectsNum;
			_history.FreedSpaceOnDisk += sizeOnDisk;
			StopCleaningIfRequired();
		}

		public void OnObjectsInserted(int objectsNum, ulong sizeOnDisk)
		{
			throw new InvalidOperationException("Backup cleaner can never insert any objects");
		}

		public void OnObjectsInsertionFailure(uint objectsNum)
		{
			throw new InvalidOperationException("Backup cleaner can never insert any objects");
		}

		private void StopCleaningIfRequired()
		{
			// Duration is updated before the predicate sees the history, so a time limit is
			// checked on every event.
			_history.Duration = _currentTimeProvider.GetCurrentUtcTime() - _cleaningStartTime;
			if(_cleanerShouldStop(_history))
			{
				_stopCleaning();
			}
		}
	}
}
