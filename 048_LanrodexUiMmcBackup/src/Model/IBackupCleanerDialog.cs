using BackupServices.ClientFacade;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	/// <summary>
	/// Backup cleaner dialog management interface.
	/// </summary>
	public interface IBackupCleanerDialog
	{
		/// <summary>
		/// Uses the same conditions and sort as the list, so the cleanup covers what the user sees.
		/// </summary>
		void ShowBackupCleanerDialog(BackupPropertyCondition[] conditions, SortingRule orderBy);
	}
}
