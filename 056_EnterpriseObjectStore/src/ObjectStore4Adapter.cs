using Enterprise.Common;
using Enterprise.ObjectStore.Interop;
using System;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     Adapts <see cref="IObjectStore4" /> to <see cref="IObjectStore" />
    /// </summary>
    public sealed class ObjectStore4Adapter : IObjectStore
    {
        #region Fields

        private readonly IObjectStore4 _adaptedObjectStore;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ObjectStore4Adapter" /> class.
        /// </summary>
        /// <param name="objectStoreToAdapt">The <see cref="IObjectStore4" /> to adapt</param>
        /// <exception cref="System.ArgumentNullException">
        ///     if <paramref name="objectStoreToAdapt" /> is <see langword="null" />.
        /// </exception>
        public ObjectStore4Adapter(IObjectStore4 objectStoreToAdapt)
        {
            // Null is rejected here so every later call can use the adapted store without
            // checking.
            _adaptedObjectStore = objectStoreToAdapt.GetNotNull("objectStoreToAdapt");
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Create <see cref="IStoreObject" />
        /// </summary>
        /// <param name="sizeHint">Size hint</param>
        /// <param name="type">The <see cref="StoreObjectType" /></param>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        public IStoreObject CreateObject(Int32 sizeHint, StoreObjectType type)
        {
            // Each native object is wrapped so callers get disposal checks and release of the COM
            // reference on Dispose.
            return new StoreObjectAdapter(_adaptedObjectStore.CreateObject(sizeHint, type));
        }

        public IStoreObject OpenObject(Guid objectId)
        {
            // The opened object is wrapped the same way as newly created ones.
            return new StoreObjectAdapter(_adaptedObjectStore.OpenObject(objectId));
        }

        #endregion
    }
}
