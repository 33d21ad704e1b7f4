/*
 * Signals that a metadata record was sent to recipients or to analysis.
 */
using Enterprise.Backup.MetadataStore;

namespace QuarantineBackup.Adapters.Events
{
	public interface IQuarantineBackupAdaptersEventGenerator
	{
		void OnObjectSentToRecipients(Metadata quarantinedObject);
		void OnObjectSentToAnalysis(Metadata quarantinedObject);
	}
}
