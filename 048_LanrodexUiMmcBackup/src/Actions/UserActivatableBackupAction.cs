/*
 * Defines a backup action a user can start. For the UI it carries a name, description, icon index
 * and operation performer; it also holds a predicate that decides whether the action applies to a
 * selection and a delegate that processes one object. BackupActionLauncher calls
 * ConfirmStartingExecution, then Execute for each object, then ActionCompleted, which raises
 * BackupActionCompleted. ConfirmationRequestingBackupAction replaces the always-true confirmation
 * with a prompt to the user.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Common.Localizing;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
    public class UserActivatableBackupAction : IUserActivatableBackupAction
    {
        readonly Predicate<IEnumerable<TypedQuarantineMetadata>> _applicabilityTester;
        readonly Action<TypedQuarantineMetadata> _singleObjectAction;

        /// <summary>
        /// Starting with an empty delegate lets ActionCompleted invoke the field without a null
        /// check even when no handler is subscribed. The event's custom accessors add and remove
        /// handlers on this field.
        /// </summary>
        Action _backupActionCompleted = delegate { };

        public UserActivatableBackupAction(string localizedName, string description, int iconIndex, ITrackableAsyncOperationPerformer operationPerformer, Predicate<IEnumerable<TypedQuarantineMetadata>> applicabilityTester, Action<TypedQuarantineMetadata> singleObjectAction)
        {
            Guard.CheckNotEmpty(localizedName, "localizedName");
            Guard.CheckNotEmpty(description, "description");
            AdvancedGuard.CheckValuesNotNull(operationPerformer, applicabilityTester, singleObjectAction);

            LocalizedName = localizedName;
            Description = description;
            IconIndex = iconIndex;
            OperationPerformer = operationPerformer;
            _applicabilityTester = applicabilityTester;
            _singleObjectAction = singleObjectAction;

            // The cancel text defaults to the description, but it can be set later.
            CancelDescription = description;
        }

        #region IUserActivatableBackupAction Members

        public string CancelDescription { get; set; }

        public string LocalizedName { get; private set; }

        public string Description { get; private set; }

        public int IconIndex { get; private set; }

        public ITrackableAsyncOperationPerformer OperationPerformer { get; private set; }

        public bool CanExecute(IEnumerable<TypedQuarantineMetadata> objects)
        {
            // Applicability is left entirely to the injected predicate, including how a null or
            // empty selection is handled.
            return _applicabilityTester(objects);
        }

        public void Execute(TypedQuarantineMetadata metadata)
        {
            Guard.CheckNotNull(metadata, "metadata");
            _singleObjectAction(metadata);
        }

        /// <summary>
        /// The base action starts without asking, and subclasses override this to prompt the user.
        /// </summary>
        public virtual bool ConfirmStartingExecution()
        {
            return true;
        }

        public void ActionCompleted()
        {
            _backupActionCompleted();
        }

        public event Action BackupActionCompleted
        {
            add { _backupActionCompleted += value; }
            remove { _backupActionCompleted -= value; }
        }

        #endregion
    }

    public class ConfirmationRequestingBackupAction : UserActivatableBackupAction
    {
        readonly IConfirmationRequester _confirmationRequester;
        readonly IResourceProvider _resourceProvider;

        public ConfirmationRequestingBackupAction(string localizedName, string description, int iconIndex, ITrackableAsyncOperationPerformer operationPerformer, Predicate<IEnumerable<TypedQuarantineMetadata>> applicabilityTester, Action<TypedQuarantineMetadata> singleObjectAction, IConfirmationRequester confirmationRequester, IResourceProvider resourceProvider) : base(localizedName, description, iconIndex, operationPerformer, applicabilityTester, singleObjectAction)
        {
            AdvancedGuard.CheckValuesNotNull(confirmationRequester, resourceProvider);

            _confirmationRequester = confirmationRequester;
            _resourceProvider = resourceProvider;
        }

        public override bool ConfirmStartingExecution()
        {
            // The result is read as soon as RequestConfirmation returns. The action proceeds only
            // if the accept callback has run by then; otherwise, including when the user declines,
            // this returns false.
            bool result = false;
            string message = ResourcesStringsResourceProviderHelper.GetString_Backup_ConfirmDeletingObjectMessage(_resourceProvider);
            _confirmationRequester.RequestConfirmation(message, delegate { result = true; }, ConfirmationDefaultMessageBoxButton.Yes);
            return result;
        }
    }
}
