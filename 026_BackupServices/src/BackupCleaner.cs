/*
 * Runs backup cleanup as a scheduled task. When the metadata store version is supported, it gets a
 * cleaner from the service factory and passes it a BackupCleaningStopper bound to the cleaner's
 * Stop. The stopper consults ShouldCleaningStop as cleaning progresses, and that check combines
 * the abort flag set by TryAbort with the injected stopping logic.
 */
using BackupServices.Utilities;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using QuarantineBackup.Adapters.LegacyInterop;

namespace BackupServices
{
	public class BackupCleaner : Enterprise.Scheduling.ITask
	{
		private readonly IBackupServiceFactory _backupFactory;
		private readonly ICleaningStoppingLogic _stoppingLogic;
		private bool _shouldFinishPrematurely;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly IMetadataStoreVersioner _metadataStoreVersioner;

		public BackupCleaner(
			IBackupServiceFactory backupFactory, 
			ICleaningStoppingLogic stoppingLogic, 
			ICurrentTimeProvider currentTimeProvider,
			IMetadataStoreVersioner metadataStoreVersioner)
		{
			AdvancedGuard.CheckValuesNotNull(currentTimeProvider, backupFactory, stoppingLogic, metadataStoreVersioner);
			_backupFactory = backupFactory;
			_currentTimeProvider = currentTimeProvider;
			_stoppingLogic = stoppingLogic;
			_metadataStoreVersioner = metadataStoreVersioner;
		}

		public void Execute(TaskStartReason taskStartReason)
		{
			// Skips the whole run without raising an error when the store version is not
			// supported.
			if(!_metadataStoreVersioner.CanWorkWithCurrentVersion)
			{
				return;
			}

			var cleaner = _backupFactory.CreateBackupCleaner();
			var stopper = new BackupCleaningStopper(cleaner.Stop, ShouldCleaningStop, _currentTimeProvider);
			cleaner.DeleteSuperfluousObjects(stopper);
		}

		public void TryAbort()
		{
			// Only sets a flag, so the cleaner stops at its next reported event, when the stopper
			// calls ShouldCleaningStop.
			_shouldFinishPrematurely = true;
		}

		private bool ShouldCleaningStop(BackupCleaningHistory cleaningHistory)
		{
			return _shouldFinishPrematurely || (_stoppingLogic != null && _stoppingLogic.ShouldCleaningStop(cleaningHistory));
		}
	}
}
