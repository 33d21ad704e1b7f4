using System;

namespace BackupServices
{
	/// <summary>
	/// Interface for a class that constructs backup actions. Backup actions are actions in the form of an
	/// Action{string, long} that are meant to be executed by a backup action machine.
	/// </summary>
	public interface IBackupActionFactory
	{
        /// <summary>
        /// Gets the action id.
        /// </summary>
        /// <value>The action id.</value>
        string ActionId {
            // Identifier for the action this factory builds.
            get;
        }

        /// <summary>
        /// Creates an action that should be used as an argument to be fed into a backup machine
        /// </summary>
        /// <returns>Backup action that can be passed to a backup machine.</returns>
        Action<string, long> CreateActionExecuter();
	}
}
