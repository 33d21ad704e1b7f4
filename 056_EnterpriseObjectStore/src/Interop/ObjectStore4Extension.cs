using System;

namespace Enterprise.ObjectStore.Interop
{
    /// <summary>
    /// Extension methods for object store
    /// </summary>
    public static class ObjectStore4Extension
    {
        private const StoreObjectType DefaultType = StoreObjectType.Temporary;
        private const int DefaultSizeHint = -1;

        /// <summary>
        /// Object store init
        /// </summary>
        /// <param name="objectStore">object store</param>
        /// <param name="storeFolder">absolute path to the folder</param>
        /// <param name="memoryItemSizeKb">size of small item cache</param>
        /// <param name="memoryItemsCount">count of small items in cache</param>
        /// <param name="namespaceId">store namespace id</param>
        /// <param name="logger">logger</param>
        /// <returns>object store</returns>
        public static IObjectStore4 Init(this IObjectStore4 objectStore, string storeFolder, int memoryItemSizeKb, int memoryItemsCount, Guid namespaceId, IObjectStore4Logger logger)
        {
            // The int arguments are cast to uint without a check, so a negative size or count
            // reaches the native store as a very large unsigned value, e.g. -1 becomes 4294967295.
            // The last argument is always passed as null.
            objectStore.Init(storeFolder, (uint)memoryItemSizeKb, (uint)memoryItemsCount, namespaceId, logger, null);
            // Returns the same instance so initialization can be chained onto construction.
            return objectStore;
        }

        /// <summary>
        /// Create store object
        /// </summary>
        /// <param name="objectStore">object store</param>
        /// <param name="sizeHint">size hint</param>
        /// <param name="type">type</param>
        /// <returns></returns>
        public static IStoreObject CreateObject(this IObjectStore4 objectStore, int sizeHint, StoreObjectType type)
        {
            IStoreObject storeObject;
            // The COM method returns the object through an out parameter; this wrapper turns it
            // into a return value.
            objectStore.CreateObject(out storeObject, sizeHint, type);
            return storeObject;
        }

        /// <summary>
        /// Uses a size hint of -1, the same default as the parameterless overload.
        /// </summary>
        public static IStoreObject CreateObject(this IObjectStore4 objectStore, StoreObjectType type)
        {
            return CreateObject(objectStore, DefaultSizeHint, type);
        }

        /// <summary>
        /// Objects created here are temporary unless made persistent later.
        /// </summary>
        public static IStoreObject CreateObject(this IObjectStore4 objectStore, int sizeHint)
        {
            return CreateObject(objectStore, sizeHint, DefaultType);
        }

        /// <summary>
        /// Temporary object with a size hint of -1.
        /// </summary>
        public static IStoreObject CreateObject(this IObjectStore4 objectStore)
        {
            return CreateObject(objectStore, DefaultSizeHint, DefaultType);
        }

        /// <summary>
        /// Open store object
        /// </summary>
        /// <param name="objectStore">object store</param>
        /// <param name="objectId">object id</param>
        /// <returns>store object</returns>
        public static IStoreObject OpenObject(this IObjectStore4 objectStore, Guid objectId)
        {
            IStoreObject storeObject;
            // The COM method returns the object through an out parameter; this wrapper turns it
            // into a return value.
            objectStore.OpenObject(out storeObject, objectId);
            return storeObject;
        }
    }
}
