/*
 * Relays metadata store notifications: each On method raises the matching event with its argument
 * unchanged. Every event is initialised with Actions.DoNothing, so its delegate field starts
 * non-null and raising it with no subscribers needs no null check.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Events
{
	public class MetadataStoreEventsManager : IMetadataStoreEventGenerator, IMetadataStoreEventSource
	{
		public event Action<Metadata> MetadataInserted = Actions.DoNothing;

        public void OnMetadataInserted(Metadata metadata)
		{
			MetadataInserted(metadata);
		}

        public event Action<int> MedatataDeleting = Actions.DoNothing;

        public void OnMetadataDeleting(int metadataId)
        {
            MedatataDeleting(metadataId);
        }

        public event Action<Exception> ExceptionHappened = Actions.DoNothing;

        public void OnExceptionHappened(Exception exception)
        {
            ExceptionHappened(exception);
        }
    }
}
