/*
 * Saves the bases into a backup folder and restores them from it, with an IFileOperator doing the
 * folder work. BackupBases clears the backup folder, then copies the bases in.
 * RestoreBasesFromBackup clears the bases folder, ignoring IOExceptions from that step, then
 * copies the backup back. If the restore still throws an IOException, the error is logged and Stop
 * is called on the watchdog stopper.
 */
namespace Updater.BusinessRules.UpdaterTransactions
{
    using System.IO;
    using Enterprise.Common;
    using Enterprise.Common.Logging;
    using Enterprise.Common.Services;
    using Interfaces;

    public class BasesBackuper
        : IBasesBackuper
    {
        #region Fields
        private readonly IFileOperator _fileOperator;
        private readonly string _databaseBackupPath;
        private readonly string _databasePath;
        private readonly IComponentLogger<BasesBackuperEvents> _logger;
        private readonly IStoppable _watchdogStopper;
        #endregion



        #region Constructor

        public BasesBackuper(
            IFileOperator fileOperator,
            string databasePath,
            string databaseBackupPath,
            IStoppable watchdogStopper,
            IComponentLogger<BasesBackuperEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(
                fileOperator, databaseBackupPath, databasePath, watchdogStopper, logger);

            _fileOperator = fileOperator;
            _databaseBackupPath = databaseBackupPath;
            _databasePath = databasePath;
            _watchdogStopper = watchdogStopper;
            _logger = logger;
        }
        #endregion

        #region Public methods

        /// <summary>
        ///   Saves bases to backup folder.
        /// </summary>
        public void BackupBases()
        {
            // clear backup folder
            _fileOperator.ClearBases(_databaseBackupPath);

            // copy bases to backup
            _fileOperator.CopyBases(_databasePath, _databaseBackupPath);

            // Reached only when clearing and copying both return; unlike the restore path, an
            // exception from either step propagates to the caller.
            _logger.Write(BasesBackuperEvents.BasesWereBackuped);
        }

        /// <summary>
        ///   Restores bases from backup folder.
        /// </summary>
        public void RestoreBasesFromBackup()
        {
            try
            {
                // clear legacy bases
                try
                {
                    // An IOException here is swallowed, so the copy from backup is still attempted
                    // over whatever files remain.
                    _fileOperator.ClearBases(_databasePath);
                }
                catch (IOException)
                {
                    // ignore possible conflicts with legacy files
                }

                // copy bases from backup
                _fileOperator.CopyBases(_databaseBackupPath, _databasePath);

                _logger.Write(BasesBackuperEvents.BasesWereRestoredFromBackup);
            }
            catch (IOException exception)
            {
                _logger.WriteError(exception);
                _logger.WriteInformation("Process is stopping because bases rollback cannot be completed");

                // Stop is the last resort, since the bases folder may now be partly cleared or
                // only partly copied.
                _watchdogStopper.Stop();
            }
        }
        #endregion
    }
}
