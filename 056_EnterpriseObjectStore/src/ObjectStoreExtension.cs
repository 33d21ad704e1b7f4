namespace Enterprise.ObjectStore
{
    public static class ObjectStoreExtension
    {
        /// <summary>
        /// Must match the interop extension defaults so both layers create the same kind of object
        /// by default.
        /// </summary>
        private const StoreObjectType DefaultType = StoreObjectType.Temporary;

        /// <summary>
        /// -1 is passed through unchanged as the size hint when the caller gives none.
        /// </summary>
        private const int DefaultSizeHint = -1;

        /// <summary>
        ///     Create <see cref="IStoreObject" />
        /// </summary>
        /// <param name="sizeHint">size hint</param>
        /// <param name="type">The <see cref="StoreObjectType" /> </param>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        /// <exception cref="System.ObjectDisposedException">if this object is disposed</exception>
        public static IStoreObject CreateObject(this IObjectStore objectStore, int sizeHint, StoreObjectType type)
        {
            // This is an instance call on the interface, not a recursive call to this extension.
            return objectStore.CreateObject(sizeHint, type);
        }

        public static IStoreObject CreateObject(this IObjectStore objectStore, StoreObjectType type)
        {
            return CreateObject(objectStore, DefaultSizeHint, type);
        }

        /// <summary>
        ///     Create <see cref="IStoreObject" />
        /// </summary>
        /// <param name="sizeHint">size hint</param>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        /// <exception cref="System.ObjectDisposedException">if this object is disposed</exception>
        public static IStoreObject CreateObject(this IObjectStore objectStore, int sizeHint)
        {
            return CreateObject(objectStore, sizeHint, DefaultType);
        }

        /// <summary>
        ///     Create <see cref="IStoreObject" />
        /// </summary>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        /// <exception cref="System.ObjectDisposedException">if this object is disposed</exception>
        public static IStoreObject CreateObject(this IObjectStore objectStore)
        {
            return CreateObject(objectStore, DefaultSizeHint, DefaultType);
        }
    }
}
