/*
 * Declares removal of metadata, either one record by its id or all records of one instance.
 */
using System;

namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataCleaner
    {
        void DeleteMetadata(int metadataId);
        void QuietlyDeleteAllMetadataFromInstance(Guid instanceId);
    }
}
