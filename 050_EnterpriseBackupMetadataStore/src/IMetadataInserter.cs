/*
 * Declares insertion of a single metadata object, exposed by the facade as its synchronous
 * inserter.
 */
namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataInserter
    {
        void InsertMetadata(Metadata metadata);
    }
}
