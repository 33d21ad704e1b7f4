using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane
{
	/// <summary>
	/// Interface for action panel provider. It is appropriate because one of the contexts -
	/// filter result view pane - has its own action provider implementation.
	/// </summary>
	public interface IContextActionsProvider
	{
		/// <summary>
		/// Takes the whole selection, so actions can depend on all selected objects at once.
		/// </summary>
		ContextActions GetAppropriateActionsForObjects(QuarantineBackupMetadata.TypedQuarantineMetadata[] objects);
	}
}
