/*
 * Pairs method calls that report deleted metadata and exceptions with matching events that
 * listeners can subscribe to.
 */
using System;
using Enterprise.Backup.MetadataStore;

namespace Enterprise.Backup.Events
{
	public interface IQuarantineBackupEventGenerator
	{
		void OnExceptionHappened(Exception exception);
		void OnObjectDeleted(Metadata metadata);
	}

	public interface IQuarantineBackupEventSource
	{
		event Action<Metadata> ObjectDeleted;
		event Action<Exception> ExceptionHappened;
	}
}
