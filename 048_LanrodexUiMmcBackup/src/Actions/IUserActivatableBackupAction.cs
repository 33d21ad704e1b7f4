using System.Collections.Generic;
using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
	public interface IUserActivatableBackupAction
	{
		string LocalizedName { get; }

		string Description { get; }

		string CancelDescription { get; }

		/// <summary>
		/// Indicates which type of icon should be used for an operation execution.
		/// </summary>
		int IconIndex { get; }

		ITrackableAsyncOperationPerformer OperationPerformer { get; }

		/// <summary>
		/// Lets the caller disable the action for a selection it cannot handle.
		/// </summary>
		bool CanExecute(IEnumerable<QuarantineBackupMetadata.TypedQuarantineMetadata> objectsData);

		/// <summary>
		/// Returning false is expected to cancel the run before any object is processed.
		/// </summary>
		bool ConfirmStartingExecution();

		/// <summary>
		/// Execute this action.
		/// </summary>
		/// <param name="metadata">Backup metadata.</param>
		void Execute(QuarantineBackupMetadata.TypedQuarantineMetadata metadata);

		/// <summary>
		/// Action completed.
		/// </summary>
		void ActionCompleted();
	}
}
