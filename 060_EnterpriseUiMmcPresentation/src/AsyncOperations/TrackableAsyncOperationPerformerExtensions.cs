using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    /// <summary>
    /// Errors are presented via <c>errorPresenter</c> (typically an error dialog of some sort).
    /// Progress is tracked via <c>progressTracker</c> (typically a progress dialog of some sort).
    /// </summary>
    public static class TrackableAsyncOperationPerformerExtensions
    {
        /// <summary>
        /// Runs an action with no finishing step; errors are presented and progress is shown as
        /// with any operation.
        /// </summary>
        public static void Execute(this ITrackableAsyncOperationPerformer asyncOperationPerformer, string operationCaption, Action operationBody)
        {
            AdvancedGuard.CheckValuesNotNull(new { asyncOperationPerformer, operationCaption, operationBody });
            asyncOperationPerformer.Execute(new DelegatingAsyncOperationDescription(operationCaption,
                _ =>
                    {
                        operationBody();
                        return Enterprise.Common.Actions.DoNothing;
                    }));
        }
    }
}
