/*
 * Builds a ready object store from settings: it validates the folder, creates and initializes the
 * native store with the settings and the current ObjectStoreLogger, and returns an adapter
 * exposing the managed interface.
 */
using Enterprise.Common;
using Enterprise.ObjectStore.Interop;
using System;
using System.IO;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     Object store factory
    /// </summary>
    public sealed class ObjectStoreFactory : IObjectStoreFactory
    {
        #region Creation of object store

        /// <summary>
        ///     Creates an object store
        /// </summary>
        /// <param name="settings">store settings</param>
        /// <returns>the new object store</returns>
        public IObjectStore CreateObjectStore(ObjectStoreSettings settings)
        {
            Guard.CheckNotNull(settings, "settings");
            // A relative folder such as "store" is rejected; "C:\store" passes.
            Guard.CheckTrue<ArgumentException>(Path.IsPathRooted(settings.StoreFolder),
                () => new ArgumentException("settings.StoreFolder must contain absolute path", "settings"));

            var store = (IObjectStore4)new ObjectStore4();
            store.Init(settings.StoreFolder, settings.MemoryStoreItemSizeKb, settings.MemoryStoreItemsCount, settings.NamespaceId,
                ObjectStoreLogger);

            return new ObjectStore4Adapter(store);
        }

        /// <summary>
        /// Read at creation time, so it must be set before CreateObjectStore for the store to
        /// receive a logger.
        /// </summary>
        public Interop.IObjectStore4Logger ObjectStoreLogger { get; set; }
        #endregion
    }
}
