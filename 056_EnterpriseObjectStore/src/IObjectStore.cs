using System;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     The interface for object stream store objects.
    /// </summary>
    public interface IObjectStore
    {
        /// <summary>
        ///     Create <see cref="IStoreObject" />
        /// </summary>
        /// <param name="sizeHint">size hint</param>
        /// <param name="type">The <see cref="StoreObjectType" /></param>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        IStoreObject CreateObject(Int32 sizeHint, StoreObjectType type);

        /// <summary>
        /// Returns a wrapper around an existing object identified by its id.
        /// </summary>
        IStoreObject OpenObject(Guid objectId);
    }
}
