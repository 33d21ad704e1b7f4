/*
 * Provides scheduled tasks that send a license notification when the current licensing status
 * meets a condition defined by each subclass. Execute evaluates ShouldSendNofication and, if it is
 * true, passes a LicenseEntityProvider built from the status to the notifier. LicensingStatus asks
 * the provider on every read, so the condition check and the notification each use their own fresh
 * status. The blacklist task wraps a second task: it runs and aborts that task before its own
 * check and reports that task's progress as its own.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Localizing;
using Enterprise.Licensing.Notifications;
using Enterprise.Notifications;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Remote;

namespace Enterprise.Licensing.Tasks
{
    /// <summary>
    /// Basic implementation of notification task on licensing issues.
    /// </summary>
    public abstract class LicensingNotificationTaskBase : ITask
    {
        private readonly INotifier _notifier;
        private readonly ILicensingProvider _licensingProvider;
        private readonly IResourceProvider _resourceProvider;

        protected LicensingNotificationTaskBase(INotifier notifier, ILicensingProvider licensingProvider, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { notifier, licensingProvider, resourceProvider });
            _notifier = notifier;
            _licensingProvider = licensingProvider;
            _resourceProvider = resourceProvider;
        }

        protected abstract bool ShouldSendNofication { get; }

        /// <summary>
        /// Not cached; every access converts the monitor state again and logs a status request.
        /// </summary>
        public LicensingStatusInfo LicensingStatus => _licensingProvider.GetLicensingStatusInfo();

        #region ITask Members

        public virtual void Execute(TaskStartReason taskStartReason)
        {
            if (ShouldSendNofication)
            {
                // The status is fetched again here, separately from the read made by the condition
                // check.
                _notifier.Notify(new LicenseEntityProvider(LicensingStatus, _resourceProvider));
            }
        }

        public virtual void TryAbort()
        {
            //Nothing to do
        }

        #endregion
    }

    /// <summary>
    /// Class for sending notification when license key is not installed.
    /// </summary>
    public class LicenseNotInstalledNotificationTask : LicensingNotificationTaskBase
    {
        public LicenseNotInstalledNotificationTask(INotifier notifier, ILicensingProvider licensingProvider, IResourceProvider resourceProvider)
            : base(notifier, licensingProvider, resourceProvider)
        {
        }

        protected override bool ShouldSendNofication
        {
            get
            {
                // Notifies only when the invalidity reason is Missed.
                var result = LicensingStatus.InvalidityReason == InvalidityReason.Missed;
                return result;
            }
        }
    }

    /// <summary>
    /// Class for sending notification when license is blacklisted.
    /// </summary>
    public sealed class LicensingBlacklistedTask : LicensingNotificationTaskBase, IProgressReporter
    {
        private readonly IProgressReporter _updaterTask;

        public LicensingBlacklistedTask(INotifier notifier, ILicensingProvider licensingProvider, IProgressReporter updaterTask, IResourceProvider resourceProvider)
            : base(notifier, licensingProvider, resourceProvider)
        {
            // The wrapped object must also implement ITask, because Execute and TryAbort cast it
            // and would throw InvalidCastException otherwise.
            _updaterTask = Guard.GetNotNull(updaterTask, "updaterTask");
        }

        protected override bool ShouldSendNofication
        {
            get { return LicensingStatus.InvalidityReason == InvalidityReason.Blacklisted; }
        }

        #region IProgressReporter Members

        public object ReportProgress()
        {
            // Progress comes entirely from the wrapped task.
            return _updaterTask.ReportProgress();
        }

        #endregion

        #region ITask Members

        public override void Execute(TaskStartReason taskStartReason)
        {
            ((ITask) _updaterTask).Execute(taskStartReason);
            // The blacklist check runs only after the wrapped task has finished; if that task
            // throws, no notification is checked.
            base.Execute(taskStartReason);
        }

        public override void TryAbort()
        {
            ((ITask) _updaterTask).TryAbort();
            // The base implementation does nothing, so aborting affects only the wrapped task.
            base.TryAbort();
        }

        #endregion
    }
}
