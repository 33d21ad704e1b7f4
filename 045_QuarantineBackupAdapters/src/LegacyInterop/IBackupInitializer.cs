/*
 * Holds setup scripts as an enumerator and runs the database setup.
 */
using System.Collections;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupInitializer
	{
		IEnumerator SetupScripts { get; set; }

		void SetupDatabase();
	}
}
