/*
 * Events raised with a metadata record when it goes to recipients or analysis.
 */
using System;
using Enterprise.Backup.MetadataStore;

namespace QuarantineBackup.Adapters.Events
{
	public interface IQuarantineBackupAdaptersEventSource
	{
		event Action<Metadata> ObjectSentToRecipients;
		event Action<Metadata> ObjectSentToAnalysis;
	}
}
