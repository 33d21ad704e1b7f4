/*
 * Wraps a native store object so that managed callers get an IStoreObject whose every member
 * checks for disposal. Each property and method first asks the DisposedObjectGuard whether Dispose
 * has run, then forwards the call to the wrapped object; stream members cast that object to
 * IStream. Dispose releases the wrapped object once, and after that every member throws. Duplicate
 * wraps the native copy in a new adapter, so each copy has to be disposed separately.
 */
using Enterprise.Common;
using Enterprise.Common.Interop;
using System;
using System.Runtime.InteropServices;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     Adapts <see cref="Interop.IStoreObject" /> to <see cref="IStoreObject" />.
    /// </summary>
    public sealed class StoreObjectAdapter : IStoreObject, IStream
    {
        #region Fields

        /// <summary>
        /// Dispose releases this object, so nothing else should release it while the adapter is in
        /// use.
        /// </summary>
        private readonly Interop.IStoreObject _adaptedStoreObject;
        /// <summary>
        /// Records whether Dispose has run and runs the release action only on the first call.
        /// </summary>
        private readonly DisposedObjectGuard _disposedObjectGuard;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="StoreObjectAdapter" /> class.
        /// </summary>
        /// <param name="storeObjectToAdapt">The <see cref="Interop.IStoreObject" /> to adapt.</param>
        /// <exception cref="System.ArgumentNullException">
        ///     if <paramref name="storeObjectToAdapt" /> is <see langword="null" />.
        /// </exception>
        public StoreObjectAdapter(Interop.IStoreObject storeObjectToAdapt)
        {
            // A null argument fails here with ArgumentNullException, before the guard is created.
            _adaptedStoreObject = storeObjectToAdapt.GetNotNull("storeObjectToAdapt");
            _disposedObjectGuard = new DisposedObjectGuard(this);
        }

        #endregion

        /// <summary>
        /// Called first in each member, so a disposed adapter throws ObjectDisposedException
        /// instead of touching a released object.
        /// </summary>
        private void CheckIsNotDisposed()
        {
            _disposedObjectGuard.CheckDisposedObjectAccess();
        }

        #region Interface implementation (IStoreObject)

        public void Dispose()
        {
            // The COM reference is released at most once; later member calls throw
            // ObjectDisposedException. A managed store object (the ObjectStore4 stand-in) is not a
            // COM object, which ReleaseComObject rejects; it is released by Dispose.
            _disposedObjectGuard.DisposeOnce(() => { if (Marshal.IsComObject(_adaptedStoreObject)) Marshal.ReleaseComObject(_adaptedStoreObject); else ((IDisposable)_adaptedStoreObject).Dispose(); });
        }

        public Guid Id
        {
            get
            {
                CheckIsNotDisposed();
                return _adaptedStoreObject.Id;
            }
        }

        public long Size
        {
            get
            {
                CheckIsNotDisposed();
                return _adaptedStoreObject.Size;
            }
        }

        public IStoreObject Duplicate(StoreObjectType type)
        {
            CheckIsNotDisposed();
            // Rewinds this object to offset 0 from origin 0, the start of the stream in the
            // IStream convention, before copying; the caller's position on this object is lost.
            // IntPtr.Zero means the new position is not reported.
            Seek(0, 0, IntPtr.Zero);
            Interop.IStoreObject result;
            _adaptedStoreObject.Duplicate(out result, type);

            // The copy gets its own adapter: disposing this one leaves the copy usable, and the
            // copy must be disposed on its own.
            return new StoreObjectAdapter(result);
        }

        public void MakePersistent()
        {
            CheckIsNotDisposed();
            _adaptedStoreObject.MakePersistent();
        }

        public void MarkForDeletion()
        {
            CheckIsNotDisposed();
            _adaptedStoreObject.MarkForDeletion();
        }

        /// <summary>
        /// The wrapped object is cast to IStream on every call; for a COM object the cast queries
        /// for the interface and throws InvalidCastException if it is not supported.
        /// </summary>
        public void Read(byte[] buffer, uint count, out uint bytesRead)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Read(buffer, count, out bytesRead);
        }

        public void Write(byte[] buffer, uint count, IntPtr bytesWritten)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Write(buffer, count, bytesWritten);
        }

        public void Seek(long offset, uint origin, IntPtr newPosition)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Seek(offset, origin, newPosition);
        }

        /// <summary>
        /// Explicit implementation: SetSize and Revert can be called only through an interface
        /// reference, not through a StoreObjectAdapter variable.
        /// </summary>
        void IStream.SetSize(long value)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).SetSize(value);
        }

        public void CopyTo(IStream stream, long count, IntPtr bytesRead, IntPtr bytesWritten)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).CopyTo(stream, count, bytesRead, bytesWritten);
        }

        public void Commit(StorageCommitConditions commitFlags)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Commit(commitFlags);
        }

        void IStream.Revert()
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Revert();
        }

        public void LockRegion(long offset, long count, uint lockType)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).LockRegion(offset, count, lockType);
        }

        public void UnlockRegion(long offset, long count, uint lockType)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).UnlockRegion(offset, count, lockType);
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG statstg, StorageStatisticalDataFlag statFlag)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Stat(out statstg, statFlag);
        }

        /// <summary>
        /// The clone comes back unwrapped as a plain IStream, without the disposal check or the Id
        /// and Size members.
        /// </summary>
        public void Clone(out IStream stream)
        {
            CheckIsNotDisposed();
            ((IStream)_adaptedStoreObject).Clone(out stream);
        }

        #endregion
    }
}
