/*
 * Declares an update of stored metadata by id through a callback that receives the Metadata.
 */
using System;

namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataUpdater
    {
        void UpdateMetadata(int metadataId, Action<Metadata> updateMetadata);
    }
}
