/*
 * Runs start and abort calls on a remote task through a background job executer, and polls the
 * task's state on a timer. Run and Abort wrap the remote call in async command executers that
 * report failures to the error presenter. After each call, and on each poll tick, UpdateState
 * reads the state on the calling thread, raises StateUpdating there, and posts TaskStateUpdated to
 * the synchronization context. Polling begins only when StartWatching is called, and that call
 * first cancels any earlier polling job.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Exceptions;
using Enterprise.Common.Threading;
using Enterprise.Diagnostics.StackTraceReporting;
using Enterprise.Scheduling.Remote;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Helpers;

namespace Enterprise.Ui.Mmc.Presentation.TaskManaging
{
    public sealed class AsyncRemoteTaskOperator : IAsyncRemoteTaskOperator
    {
        private readonly IDelayedJobExecuter _delayedExecuter;
        private readonly IJobExecuter _remoteCallsJobExecuter;
        private readonly ISynchronizationContext _synchronizationContext;
        private readonly IRemoteTaskOperator _taskOperator;

        public event EventHandler<TaskStateUpdatedEventArgs> TaskStateUpdated = Enterprise.Common.Actions.DoNothing; 
        public event Action StateUpdating = Enterprise.Common.Actions.DoNothing;

        /// <summary>
        /// Starts as the empty job, so StopWatching can cancel before StartWatching has ever run.
        /// </summary>
        private ICancelableDelayedJob _stateUpdateJob = EmptyCancelableDelayedJob.Instance;

        public AsyncRemoteTaskOperator(IRemoteTaskOperator taskOperator, IJobExecuter jobExecuter,
                                       IDelayedJobExecuter delayedExecuter, IGeneralErrorPresenter errorPresenter,
                                       ISynchronizationContext synchronizationContext)
        {
            AdvancedGuard.CheckValuesNotNull(taskOperator, jobExecuter, delayedExecuter, errorPresenter, synchronizationContext);

            _delayedExecuter = delayedExecuter;
            _remoteCallsJobExecuter = jobExecuter;
            _synchronizationContext = synchronizationContext;
            _taskOperator = taskOperator;
            // StartWatching reads this value only when it runs, so a later change takes effect on
            // the next StartWatching call.
            MillisecondsStateUpdatePeriod = 2000;

            Run = AsyncCommandExecuter.CreateAsyncCommandExecuter(
                new CommandSkeleton(() =>
                {
                    _taskOperator.Run();
                    UpdateState();
                }), _remoteCallsJobExecuter, errorPresenter);
            Abort = AsyncCommandExecuter.CreateAsyncCommandExecuter(
                new CommandSkeleton(() =>
                {
                    _taskOperator.Abort();
                    UpdateState();
                }), _remoteCallsJobExecuter, errorPresenter);
        }

        public int MillisecondsStateUpdatePeriod { get; set; }

        #region IAsyncRemoteTaskOperator members

        public IAsyncCommandExecuter Run { get; private set; }

        public IAsyncCommandExecuter Abort { get; private set; }

        public void StartWatching()
        {
            StopWatching();
            _stateUpdateJob = _delayedExecuter.StartPeriodicJob(TimeSpan.FromMilliseconds(MillisecondsStateUpdatePeriod), RequestUpdate);
        }

        public void StopWatching()
        {
            _stateUpdateJob.Cancel();
        }

        /// <summary>
        /// An ObjectDisposedException from the state read or the post is swallowed, so a poll tick
        /// that hits a disposed object is dropped silently. Any other exception propagates.
        /// </summary>
        public void RequestUpdate()
        {
            try
            {
                UpdateState();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        #endregion

        private void UpdateState()
        {
            // The state is captured before posting, so the handler on the context thread gets the
            // value read now. StateUpdating fires on the calling thread, before the post.
            TaskState state = _taskOperator.GetState();
            StateUpdating();
            _synchronizationContext.Post(() => TaskStateUpdated(this, new TaskStateUpdatedEventArgs(state)));
        }
    }
}
