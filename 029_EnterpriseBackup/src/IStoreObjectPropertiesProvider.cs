/*
 * Supplies the metadata properties for a given metadata store entry.
 */
namespace Enterprise.Backup
{
	public interface IStoreObjectPropertiesProvider
	{
		MetadataProperties GetMetadataProperties(MetadataStore.Metadata metadata);
	}
}
