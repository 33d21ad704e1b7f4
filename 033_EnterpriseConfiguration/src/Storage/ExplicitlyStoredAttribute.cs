/*
 * Marker attribute with no members; ExplicitStorageFactoryProvider handles types that carry it.
 */
namespace Enterprise.Configuration.Storage
{
	public sealed class ExplicitlyStoredAttribute : StorageSpecificationAttribute
	{
	}
}
