/*
 * Wraps an antivirus updater so that running it as a scheduled task also refreshes the VSAPI
 * version setting afterwards. Progress reports and abort requests go straight to the wrapped
 * updater, and only Execute adds the extra step. The wrapped updater must also implement ITask,
 * because Execute and TryAbort cast it to that interface.
 */
using Enterprise.Common.Scheduling;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Remote;

namespace Enterprise.Scanning.Antivirus.Processor
{
    #region Using Directives

    using Common;

    #endregion

    public class AntivirusVersionSettingsUpdater : IProgressReporter, ITask
    {
        #region Fields

        private readonly IProgressReporter _antivirusUpdater;
        private readonly IVsapiVersionUpdater _vsapiVersionUpdater;

        #endregion

        #region Constructors

        public AntivirusVersionSettingsUpdater(
            IProgressReporter antivirusUpdater, IVsapiVersionUpdater vsapiVersionUpdater)
        {
            AdvancedGuard.CheckValuesNotNull(new { antivirusUpdater, vsapiVersionUpdater });

            _antivirusUpdater = antivirusUpdater;
            _vsapiVersionUpdater = vsapiVersionUpdater;
        }

        #endregion

        #region Implementations

        #region IProgressReporter Members

        public object ReportProgress()
        {
            return _antivirusUpdater.ReportProgress();
        }

        #endregion

        #region ITask Members

        public void Execute(TaskStartReason taskStartReason)
        {
            ((ITask)_antivirusUpdater).Execute(taskStartReason);
            // Runs only if the wrapped task's Execute returns without throwing, so an exception
            // there skips the version refresh.
            _vsapiVersionUpdater.UpdateVsapiVersion();
        }

        /// <summary>
        /// Only the wrapped task is asked to abort, and nothing here stops a version refresh that
        /// is already running.
        /// </summary>
        public void TryAbort()
        {
            ((ITask)_antivirusUpdater).TryAbort();
        }

        #endregion

        #endregion
    }
}
