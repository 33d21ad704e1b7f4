/*
 * An indexed, countable and enumerable collection of quarantined objects, tied to their browser.
 */
using System.Collections;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IQuarantinedObjectCollection
	{
		IEnumerator GetEnumerator();

		int Count { get; }

		IBackupBrowser Quarantine { get; }

		IQuarantinedObject this[int itemIndex] { get; }
	}
}
