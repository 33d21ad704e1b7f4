/*
 * Decorates an object store so that every store object it creates or opens goes through an aspect
 * applier before reaching the caller. Arguments go to the inner store unchanged; only the returned
 * objects are wrapped.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Aop;
using Enterprise.ObjectStore;

namespace Service.Logging
{
    public sealed class ObjectStoreLoggingDecorator : IObjectStore
    {
        private readonly IObjectStore _objectStore;
        private readonly IAspectApplier _aspectApplier;

        public ObjectStoreLoggingDecorator(IObjectStore objectStore, IAspectApplier aspectApplier)
        {
            AdvancedGuard.CheckValuesNotNull(objectStore);

            _objectStore = objectStore;
            _aspectApplier = aspectApplier;
        }

        public IStoreObject CreateObject(int sizeHint, StoreObjectType type)
        {
            return WrapStoreObject(_objectStore.CreateObject(sizeHint, type));
        }

        public IStoreObject OpenObject(Guid objectId)
        {
            return WrapStoreObject(_objectStore.OpenObject(objectId));
        }

        private IStoreObject WrapStoreObject(IStoreObject storeObject)
        {
            // Callers receive whatever the applier returns, not the inner store's object itself.
            return _aspectApplier.Apply(storeObject);
        }
    }
}
