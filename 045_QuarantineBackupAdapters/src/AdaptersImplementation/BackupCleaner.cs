/*
 * Adapts the backup configuration and the quarantine data purger to the cleaner contract. The
 * three limit properties read the configuration live, and their setters throw
 * NotSupportedException, so limits cannot be changed through this adapter. Each
 * DeleteSuperfluousObjects call reads the current limits, packs them into CleaningParameters and
 * hands them to the purger in a single purge call.
 */
using System;
using QuarantineBackup.Adapters.LegacyInterop;
using Enterprise.Common;
using Enterprise.Backup;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.Helpers;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    internal class BackupCleaner : IBackupCleaner
    {
        private readonly IQuarantineBackupDataPurger _quarantineBackupDataPurger;
        private readonly IBackupConfiguration _backupConfiguration;

        public BackupCleaner(IQuarantineBackupDataPurger quarantineBackupDataPurger, IBackupConfiguration backupConfiguration)
        {
            _quarantineBackupDataPurger = Guard.GetNotNull(quarantineBackupDataPurger, "quarantineBackupDataPurger");
            _backupConfiguration = Guard.GetNotNull(backupConfiguration, "backupConfiguration");
        }

        /// <summary>
        /// Every getter reads the configuration again on each access, so a change in the
        /// configuration shows up here at once.
        /// </summary>
        public ulong MaxNumberOfStoredObjects
        {
            get { return _backupConfiguration.MaxNumberOfStoredObjects; }
            set { throw new NotSupportedException(); }
        }

        public int MaxDaysInStorage
        {
            get { return _backupConfiguration.MaxDaysSpentInStorage; }
            set { throw new NotSupportedException(); }
        }
        public ulong OptimalStorageSize
        {
            get { return _backupConfiguration.MaxStorageSize; }
            set { throw new NotSupportedException(); }
        }

        public IQuarantinedObjectsFetcher ObjectFetcher { get; set; }

        public IBackupOverallStatistics OverallStatistics { get; set; }

        public void DeleteSuperfluousObjects(IBackupEventsListener listener)
        {
            // The limits are read afresh on every call. The object count (ulong) and the day count
            // (int) are cast to uint, and the storage size is passed through unchanged. For
            // example, a limit of 5000 objects arrives at the purger as 5000u.
            var cleaningParams = new CleaningParameters(
                (uint)_backupConfiguration.MaxNumberOfStoredObjects,
                (uint)_backupConfiguration.MaxDaysSpentInStorage,
                _backupConfiguration.MaxStorageSize,
                100);
            _quarantineBackupDataPurger.PurgeQuarantine(cleaningParams);
        }

        public void Stop()
        {}
    }
}
