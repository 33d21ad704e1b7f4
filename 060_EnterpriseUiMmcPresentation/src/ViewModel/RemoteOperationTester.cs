namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Windows.Forms;

    using Enterprise.Common;
    using Enterprise.Scheduling;
    using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

    using Guard = Enterprise.Common.Guard;

    /// <summary>
    /// Tests remote operations.
    /// Default implementation tests the remote operation performed asynchronously and provides the status to the user via UI.
    /// </summary>
    /// <seealso cref="IRemoteOperationTester"/>
    public sealed class RemoteOperationTester : IRemoteOperationTester
    {
        private readonly IUserNotifier _userNotifier;
        private readonly ITrackableAsyncOperationPerformer _trackableAsyncOperationPerformer;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteOperationTester"/> class.
        /// </summary>
        /// <param name="userNotifier">The user notifier.</param>
        /// <param name="trackableAsyncOperationPerformer">The trackable async operation performer.</param>
        public RemoteOperationTester(IUserNotifier userNotifier, ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer)
        {
            AdvancedGuard.CheckValuesNotNull(userNotifier, trackableAsyncOperationPerformer);

            _userNotifier = userNotifier;
            _trackableAsyncOperationPerformer = trackableAsyncOperationPerformer;
        }

        /// <summary>
        /// Performs a remote test and provides resulting message.
        /// </summary>
        /// <param name="remoteOperation">The remote operation to test.</param>
        /// <param name="operationCaption">The operation caption.</param>
        /// <param name="operationCompletedSuccessfullyDescription">The operation completed successfully description.</param>
        /// <param name="operationFailedDescription">The operation failed description.</param>
        /// <exception cref="ArgumentNullException">Raised, when <paramref name="remoteOperation"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">Raised, when any of provided strings is empty.</exception>
        public void TestRemoteOperation(Func<bool> remoteOperation, string operationCaption, string operationCompletedSuccessfullyDescription, string operationFailedDescription)
        {
            AdvancedGuard.CheckValuesNotNull(remoteOperation);
            Guard.CheckNotEmpty(operationCaption, "operationCaption");
            Guard.CheckNotEmpty(operationCompletedSuccessfullyDescription, "operationCompletedSuccessfullyDescription");
            Guard.CheckNotEmpty(operationFailedDescription, "operationFailedDescription");
            // The operation runs through the async performer. Its outcome is captured as a bool,
            // and the returned callback shows the matching message.
            _trackableAsyncOperationPerformer.Execute(new DelegatingAsyncOperationDescription(
                operationCaption,
                (_) =>
                {
                    // This runs inside the async operation. Only the bool result is carried into
                    // the callback.
                    var result = remoteOperation();
                    // The returned action reports the result later. Both success and failure are
                    // shown with the Information icon.
                    return () =>
                    {
                        var resultMessage = result ? operationCompletedSuccessfullyDescription : operationFailedDescription;
                        _userNotifier.Notify(MessageBoxIcon.Information, resultMessage);
                    };
                }));
        }
    }
}
