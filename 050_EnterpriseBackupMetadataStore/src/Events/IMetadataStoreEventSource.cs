using System;

namespace Enterprise.Backup.MetadataStore.Events
{
    public interface IMetadataStoreEventSource
    {
        /// <summary>
        /// Occurs when new metadata is inserted into the <see cref="MetadataStore"/>, either 
        /// synchronously or asynchronously.
        /// </summary>
        event Action<Metadata> MetadataInserted;

        /// <summary>
        /// Occurs when metadata is about to be deleted by the <see cref="MetadataStore"/>, either 
        /// synchronously or asynchronously.
        /// </summary>
        event Action<Int32> MedatataDeleting;

        /// <summary>
        /// Occurs if an exception is encountered by the <see cref="MetadataStore"/> while inserting
        /// new metadata (asynchronously or synchronously) or deleting metadata.
        /// </summary>
        event Action<Exception> ExceptionHappened;
    }
}
