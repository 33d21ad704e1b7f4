using BackupServices.ClientFacade;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	/// <summary>
	/// Backup service connection agent.
	/// </summary>
	public interface IBackupConnector
	{
		/// <summary>
		/// Lazily get backup service presentation.
		/// </summary>
		/// <param name="hostName">Host (machine) name.</param>
		/// <returns>Backup service presentation instance.</returns>
		/// <remarks>Can be not appropriate for using by reason of the preconfigured filters. This is useful to obtain basic information.</remarks>
		IBackupPresentation GetBackupPresentation(string hostName);

		/// <summary>
		/// Lazily get backup actions executer.
		/// </summary>
		/// <param name="hostName">Host (machine) name.</param>
		/// <returns>Backup actions executer instance.</returns>
		/// <remarks>As <see cref="GetBackupPresentation(string)"/>.</remarks>
		IBackupActionExecuter GetBackupActionExecuter(string hostName);
	}
}
