/*
 * Describes backup data columns: a count, lookup by name, enumeration, the identity column, an
 * array form, and the dictionary entries of a named column.
 */
using System.Collections;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupDataColumns
	{
		int Count { get; }

		BackupPropertyDescriptor this[string Name] { get; }

		IEnumerator GetEnumerator();

		BackupPropertyDescriptor IdentityColumn { get; }
		BackupPropertyDescriptor[] ToArray();

		BackupDictionaryEntry[] GetDictionaryColumnEntries(string Name);
	}
}
