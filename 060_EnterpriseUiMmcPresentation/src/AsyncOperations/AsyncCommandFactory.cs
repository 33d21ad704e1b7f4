using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    /// <summary>
    /// Creates instances of a Command that executes an async operation (defined by <see cref="AsyncOperationDescription"/>)
    /// via a <see cref="ITrackableAsyncOperationPerformer"/> instance.
    /// </summary>
    /// <remarks>
    /// Singleton is assumed.
    /// </remarks>
    public sealed class AsyncCommandFactory
    {
        /// <summary>
        /// Wraps each operation description in a command that hands it to the shared performer when
        /// executed.
        /// </summary>
        private readonly ITrackableAsyncOperationPerformer _asyncOperationPerformer;

        /// <param name="asyncOperationPerformer">A performer to use</param>
        public AsyncCommandFactory(ITrackableAsyncOperationPerformer asyncOperationPerformer)
        {
            AdvancedGuard.CheckValuesNotNull(new { asyncOperationPerformer });
            _asyncOperationPerformer = asyncOperationPerformer;
        }

        /// <summary>
        /// Creates an async command executing a specified async operation.
        /// </summary>
        /// <param name="asyncOperationDescription">Operation description.</param>
        /// <returns>A <see cref="ICommand"/> instance. When executed, it will use this factory's <see cref="ITrackableAsyncOperationPerformer"/> to perform the given operation.</returns>
        public ICommand CreateAsyncCommand(AsyncOperationDescription asyncOperationDescription)
        {
            AdvancedGuard.CheckValuesNotNull(new { asyncOperationDescription });
            // The description is captured, so every execution of the command runs the same
            // description.
            return new CommandSkeleton(() => _asyncOperationPerformer.Execute(asyncOperationDescription));
        }
    }
}
