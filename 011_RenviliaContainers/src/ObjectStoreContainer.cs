/*
 * Registers the object store and what it needs as singletons in the given container: a component
 * logger, settings, a factory and the store itself. Resolving ObjectStore resolves the factory,
 * and through it the logger, and then the settings.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.LiteContainer;
using Enterprise.Logging;
using Enterprise.ObjectStore;
using Enterprise.ObjectStore.Interop;

namespace Renvilia.Containers
{
    public class ObjectStoreContainer
    {
        private readonly CommonInfrastructureContainer _commonContainer;
        private readonly ILiteContainer _container;

        public ObjectStoreContainer(ILiteContainer container, CommonInfrastructureContainer commonContainer)
        {
            _container = container;
            _commonContainer = commonContainer;

            // The logger uses the common container's logger and event ID resolver, with
            // "ObjectStore" as its component name.
            ObjectStoreFactoryLogger = _container.RegisterSingleton(() => ObjectStoreFactoryLogger, () => new ComponentLogger<ObjectStoreLoggerEvents>(_commonContainer.CommonContainerLogger(), _commonContainer.EventIdResolverProvider(), "ObjectStore"));

            // The namespace ID is parsed from a resource string, so a string that is not a valid
            // GUID makes new Guid throw when the settings are first resolved; the store folder is
            // "store" resolved through the data path resolver.
            ObjectStoreSettings = _container.RegisterSingleton(() => ObjectStoreSettings, () => new ObjectStoreSettings
            {
                NamespaceId = new Guid(_commonContainer.ResourceProvider().GetString_ObjectStore_NamespaceId()),
                StoreFolder = _commonContainer.DataPathResolver().Resolve("store"),
                MemoryStoreItemSizeKb = 4096,
                MemoryStoreItemsCount = 34
            });

            // The factory's logger wraps the component logger above together with the resource
            // provider.
            ObjectStoreFactory = _container.RegisterSingleton(() => ObjectStoreFactory, () => new ObjectStoreFactory 
            {
                ObjectStoreLogger = new ObjectStore4Logger(ObjectStoreFactoryLogger(), _commonContainer.ResourceProvider())
            });

            // The store is created once, by the factory singleton, using the settings singleton.
            ObjectStore = _container.RegisterSingleton(() => ObjectStore, () => ObjectStoreFactory().CreateObjectStore(ObjectStoreSettings()));
        }

        public Func<IObjectStore> ObjectStore { get; private set; }
        public Func<IObjectStoreFactory> ObjectStoreFactory { get; private set; }
        public Func<ObjectStoreSettings> ObjectStoreSettings { get; private set; }
        public Func<Enterprise.Common.Logging.IComponentLogger<ObjectStoreLoggerEvents>> ObjectStoreFactoryLogger { get; private set; }
    }
}
