/*
 * Runs an AsyncOperationDescription's body as a job on an IJobExecuter while a progress tracker
 * from the facility is displayed. After RunProgressTracker returns, it invokes the follow-up
 * action that the body produced. The body sees progress only through a narrow IOperationTracker
 * wrapper. A thrown exception, or a null follow-up, becomes a follow-up that presents the error,
 * so errors are shown on the caller's side after the progress run ends.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    /// <summary>
    /// A trackable async operation performer implementation, which is also decorated by an error reporter (ErrorInfo shows up on failures) as well as a progress tracker.
    /// </summary>
    public sealed class TrackableAsyncOperationPerformer : ITrackableAsyncOperationPerformer
    {
        private readonly IStoppableProgressTrackerFacility _facility;
        private readonly IJobExecuter _jobExecuter;
        private readonly IGeneralErrorPresenter _errorPresenter;

        /// <param name="facility">A facility to use in search for a progress tracker.</param>
        /// <param name="jobExecuter">A JobExecuter to use.</param>
        /// <param name="errorPresenter">An error presenter to use.</param>
        public TrackableAsyncOperationPerformer(IStoppableProgressTrackerFacility facility, IJobExecuter jobExecuter, IGeneralErrorPresenter errorPresenter)
        {
            _facility = Guard.GetNotNull(facility, "facility");
            _jobExecuter = Guard.GetNotNull(jobExecuter, "jobExecuter");
            _errorPresenter = Guard.GetNotNull(errorPresenter, "errorPresenter");
        }

        public void Execute(AsyncOperationDescription asyncOperationDescription)
        {
            AdvancedGuard.CheckValuesNotNull(new { asyncOperationDescription });
            using (var progressTracker = CreateProgressTrackerForOperation(asyncOperationDescription))
            {
                // Starts as a no-op; the job replaces it with the body's result or with an
                // error-presenting action.
                Action onFinishAction = Enterprise.Common.Actions.DoNothing;
                _jobExecuter.Add(() =>
                    {
                        try
                        {
                            // A null return from the body becomes a ContractViolationException,
                            // which the catch below turns into a presented error.
                            onFinishAction = Guard.GetNotNull(asyncOperationDescription.ExecuteOperationBody(new OperationTracker(progressTracker)), () => new ContractViolationException("execution func returned null"));
                        }
                        catch (Exception exception)
                        {
                            onFinishAction = () => _errorPresenter.PresentError(exception);
                        }
                        finally
                        {
                            // Placed in finally, so completion is reported on both success and
                            // failure.
                            progressTracker.ReportCompletion();
                        }
                    });
                _facility.RunProgressTracker(progressTracker);
                // Runs on the caller's thread after RunProgressTracker returns, so follow-up work
                // and error presentation happen outside the job.
                onFinishAction.Invoke();
            }
        }

        private IStoppableProgressTracker CreateProgressTrackerForOperation(AsyncOperationDescription asyncOperationDescription)
        {
            // Cancellable and ImmediatelyCancellable both produce a stoppable tracker through
            // IsCancellable.
            var progressTracker = _facility.CreateProgressTracker(asyncOperationDescription.Caption, asyncOperationDescription.IsCancellable);
            if (asyncOperationDescription.CancellationMode == OperationCancellationMode.ImmediatelyCancellable)
            {
                // For ImmediatelyCancellable, a stop request reports completion at once instead of
                // waiting for the body to check ShouldStop.
                progressTracker.StopRequested += progressTracker.ReportCompletion;
            }
            progressTracker.TotalWork = asyncOperationDescription.TotalWork;
            return progressTracker;
        }

        /// <summary>
        /// Exposes only the processed work, the stage caption and the stop flag to the body, so
        /// completion and total work stay under the performer's control.
        /// </summary>
        private sealed class OperationTracker : IOperationTracker
        {
            public OperationTracker(IStoppableProgressTracker wrappedTracker)
            {
                _wrappedTracker = wrappedTracker;
            }

            public int WorkProcessed
            {
                get { return _wrappedTracker.WorkProcessed; }
                set { _wrappedTracker.WorkProcessed = value; }
            }

            public string CurrentStageCaption
            {
                get { return _wrappedTracker.CurrentStage; }
                set { _wrappedTracker.CurrentStage = value; }
            }

            public bool ShouldStop
            {
                get { return _wrappedTracker.ShouldStop; }
            }

            private readonly IStoppableProgressTracker _wrappedTracker;
        }
    }
}
