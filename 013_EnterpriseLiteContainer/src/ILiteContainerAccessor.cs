/*
 * Read side of the container: finds providers by identifier or by type, and lists the descriptors
 * of all registered providers.
 */
using System.Collections.Generic;
using Enterprise.LiteContainer.ObjectProviders;

namespace Enterprise.LiteContainer
{
    public interface ILiteContainerAccessor
    {
        IObjectProvider GetObjectProvider(string objectIdentifier);
        /// <summary>
        /// Returns a sequence, so one type can map to several providers.
        /// </summary>
        IEnumerable<IObjectProvider> GetAllObjectProvidersForType(System.Type objectType);
        IEnumerable<ObjectProviderDescriptor> ObjectProviderDescriptors { get; }
    }
}
