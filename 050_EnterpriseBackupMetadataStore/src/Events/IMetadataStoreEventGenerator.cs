using System;

namespace Enterprise.Backup.MetadataStore.Events
{
    public interface IMetadataStoreEventGenerator
    {
        /// <summary>
        /// Should be called when new metadata is inserted to the database.
        /// <remarks>
        /// Note that this function is not thread safe.
        /// </remarks>
        /// </summary>
        /// <param name="metadata">metadata object that was inserted.</param>
        void OnMetadataInserted(Metadata metadata);

        /// <summary>
        /// Should be called when metadata is about to be deleted from the database.
        /// <remarks>
        /// Note that this function is not thread safe.
        /// </remarks>
        /// </summary>
        /// <param name="metadataId">id of the metadata that is going to be removed from the database</param>
        void OnMetadataDeleting(Int32 metadataId);

        /// <summary>
        /// Should be called when exception occurs in the metadata store.
        /// <remarks>
        /// Note that this function is not thread safe.
        /// </remarks>
        /// </summary>
        /// <param name="exception">Exception that was encountered.</param>
        void OnExceptionHappened(Exception exception);
    }
}
