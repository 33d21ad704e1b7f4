/*
 * A stored object that can be deleted or extracted, read by property name, and exposes its browser
 * and metadata.
 */
using Enterprise.Backup;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IQuarantinedObject
	{
		void Delete();

		object Extract();

		bool IsDeleted { get; }

		IBackupBrowser Quarantine { get; }

		object this[string Name] { get; }

		StoreMetadata Metadata { get; }
	}
}
