using System;
using Enterprise.Common;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Lanrodex.Ui.Mmc.Backup.Utilities
{
    /// <summary>
    /// Runs given operations synchoronously.
    /// </summary>
    public class SynchronousTrackableAsyncOperationPerformer : ITrackableAsyncOperationPerformer
    {
        /// <summary>
        /// Runs each operation on the caller's thread and sends failures to the presenter instead
        /// of rethrowing them.
        /// </summary>
        public SynchronousTrackableAsyncOperationPerformer(IGeneralErrorPresenter errorPresenter)
        {
            AdvancedGuard.CheckValuesNotNull(new { errorPresenter });
            _errorPresenter = errorPresenter;
        }

        public void Execute(AsyncOperationDescription description)
        {
            AdvancedGuard.CheckValuesNotNull(new { description });
            try
            {
                // execution routine is wrapped with GetNotNull, because the caller
                // may have simply discarded the result of assigning the func without noticing it's null
                // giving a much less informative exception
                var operationBody = Guard.GetNotNull(description.ExecuteOperationBody(new NullOperationTracker()),
                                                     () => new ContractViolationException("execution func returned null"));
                // Every exception, including the ContractViolationException above, is caught
                // below. Execute never throws once description has passed the check.
                operationBody();
            }
            catch (Exception ex)
            {
                _errorPresenter.PresentError(ex);
            }
        }

        /// <summary>
        /// This class tracker does nothing with operation information,
        /// it should be used only when you synchronously start to wait for operation to finish.
        /// </summary>
        private class NullOperationTracker : IOperationTracker
        {
            public int WorkProcessed { get; set; }
            public string CurrentStageCaption { get; set; }
            /// <summary>
            /// Always false, so the operation can never be cancelled.
            /// </summary>
            public bool ShouldStop { get { return false; } } // always don't ask for cancellation
        }

        private readonly IGeneralErrorPresenter _errorPresenter;
    }
}
