using Enterprise.Common.Interop;
using Enterprise.Common;
using System;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     The interface for store objects.
    /// </summary>
    public interface IStoreObject : IDisposable, IStream
    {
        #region Properties

        #region Documentation

        /// <summary>
        ///     Gets the id of the <see cref="IStoreObject" />.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" >If this object is disposed.</exception>
        #endregion
        Guid Id { get; }

        #region Documentation

        /// <summary>
        ///     Gets the size of the <see cref="IStoreObject" />.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" >If this object is disposed.</exception>
        #endregion
        Int64 Size { get; }

        #endregion

        #region Methods

        #region Documentation

        /// <summary>
        ///     Duplicates the <see cref="IStoreObject" />.
        /// </summary>
        /// <param name="type">The <see cref="StoreObjectType" />.</param>
        /// <returns>The new <see cref="IStoreObject" />.</returns>
        /// <remarks>The new <see cref="IStoreObject" /> will have a seek pointer set to 0.</remarks>
        /// <exception cref="System.ObjectDisposedException" >If this object is disposed.</exception>
        #endregion
        IStoreObject Duplicate(StoreObjectType type);

        #region Documentation

        /// <summary>
        ///     Makes the state of the object persistent.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" >If this object is disposed.</exception>
        #endregion
        void MakePersistent();

        #region Documentation

        /// <summary>
        ///     Marks the <see cref="IStoreObject" /> for deletion.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" >If this object is disposed.</exception>
        #endregion
        void MarkForDeletion();

        #endregion
    }
}
