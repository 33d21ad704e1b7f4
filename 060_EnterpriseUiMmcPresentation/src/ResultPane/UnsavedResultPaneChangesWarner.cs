/*
 * Protects unsaved result-pane edits when the user navigates away. The persistence manager is
 * asked whether anything is modified. Unmodified data lets the call return silently, and invalid
 * data only produces an error notification and is not saved. Valid modified data leads to a
 * confirmation prompt, and a positive answer hands the save to the trackable asynchronous
 * operation performer. The method returns nothing to its caller, so it cannot stop the navigation
 * itself.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This class needs many dependencies.")]
    public sealed class UnsavedResultPaneChangesWarner
    {
        /// <summary>
        /// Supplies the modified flag, the validation and the save itself; every persistence call
        /// in this class goes through it.
        /// </summary>
        private readonly IPersistenceManager _persistenceManager;
        private readonly IUserNotifier _userNotifier;
        private readonly IConfirmationRequester _confirmationRequester;
        private readonly ITrackableAsyncOperationPerformer _operationPerformer;
        private readonly IResourceProvider _resourceProvider;

        public UnsavedResultPaneChangesWarner(IPersistenceManager persistenceManager, IUserNotifier userNotifier, IConfirmationRequester confirmationRequester, ITrackableAsyncOperationPerformer operationPerformer, IResourceProvider resourceProvider)
        {
            // All five dependencies must be non-null, and the check runs before any field is
            // assigned.
            AdvancedGuard.CheckValuesNotNull(persistenceManager, userNotifier, confirmationRequester, operationPerformer, resourceProvider);

            _persistenceManager = persistenceManager;
            _userNotifier = userNotifier;
            _confirmationRequester = confirmationRequester;
            _operationPerformer = operationPerformer;
            _resourceProvider = resourceProvider;
        }

        public void OnNavigatingAwayFromResultPane()
        {
            // Nothing unsaved: return without asking the user anything.
            if (!_persistenceManager.IsModified)
            {
                return;
            }
            // Invalid data is never offered for saving; the user only gets an error message with
            // the hand icon, and the edits stay unsaved.
            if (!_persistenceManager.Validate())
            {
                _userNotifier.Notify(MessageBoxIcon.Hand, EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_NavigateAwayFromUnsavedPaneWithInvalidDataText(_resourceProvider));
                return;
            }
            // Saving runs only if the user confirms. No is passed as the default so that
            // simply pressing Enter does not trigger the save.
            _confirmationRequester.RequestConfirmation(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_NavigateAwayFromUnsavedPaneText(_resourceProvider), ExecuteSavingOperation, ConfirmationDefaultMessageBoxButton.No);
        }

        /// <summary>
        /// Runs only as the confirmation callback. The save is wrapped in a described asynchronous
        /// operation so the performer tracks it under the saving caption. The delegate returns the
        /// do-nothing action as its result, so no further step is supplied after Save.
        /// </summary>
        private void ExecuteSavingOperation()
        {
            _operationPerformer.Execute(
                new DelegatingAsyncOperationDescription(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_SavingResultPaneDataCaption(_resourceProvider),
                    _ =>
                    {
                        _persistenceManager.Save();
                        return Enterprise.Common.Actions.DoNothing;
                    }));
        }
    }
}
