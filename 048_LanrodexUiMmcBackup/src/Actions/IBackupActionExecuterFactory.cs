using System.Collections.Generic;
using System.Windows.Input;
using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
	/// <summary>
	/// Flyweight factory of backup action executer commands. Implementers should have
	/// concrete knowlegde about the way of constructing commands by name.
	/// </summary>
	public interface IBackupActionExecuterFactory
	{
		/// <summary>
		/// Builds a command for one action; objectsGetter is a delegate so the current selection is
		/// read when the command runs, not when it is created.
		/// </summary>
		ICommand CreateCommand(IUserActivatableBackupAction backupAction, System.Func<IEnumerable<QuarantineBackupMetadata.TypedQuarantineMetadata>> objectsGetter);
	}
}
