namespace Updater.BusinessRules
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Each phase reports through its own event, so a listener can track backup, update, custom
    /// step, reload and rollback separately.
    /// </summary>
    public interface IUpdateEvents
    {
        /// <summary>
        ///   Overall status reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> OverallStatusReported;

        /// <summary>
        ///   Backup controller status reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> BackupStatusReported;

        /// <summary>
        ///   Update controller status reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> UpdateStatusReported;

        /// <summary>
        ///   Update controller events reports
        /// </summary>
        event EventHandler<PollEventArgs> UpdateProgressReported;

        /// <summary>
        ///   Update cancellation init
        /// </summary>
        event EventHandler<CancelEventArgs> UpdateCancelling;

        /// <summary>
        ///   Custom step control reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> CustomStepStatusReported;

        /// <summary>
        ///   Scanner reloader controller status reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> ReloadStepStatusReported;

        /// <summary>
        ///   Rollback status reports.
        /// </summary>
        event EventHandler<PhaseEventArgs> RollbackStatusReported;
    }
}
