// Stand-in for the objects of the native ObjectStore4 COM server: one file of the store, read and
// written as a stream.
using System;
using System.IO;
using Enterprise.Common.Interop;

namespace Enterprise.ObjectStore.Interop
{
    internal sealed class StoreObject : StreamToComStreamAdapter, IStoreObject, IDisposable
    {
        private readonly ObjectStore4 _store;
        private readonly FileStream _file;
        private bool _deleteOnRelease;

        public StoreObject(ObjectStore4 store, Guid id, FileStream file, bool deleteOnRelease)
            : base(file)
        {
            _store = store;
            _file = file;
            _deleteOnRelease = deleteOnRelease;
            Id = id;
        }

        public Guid Id { get; private set; }

        public long Size
        {
            get { return _file.Length; }
        }

        /// <summary>
        /// The new object holds the whole content and is at offset 0; this object keeps its
        /// position.
        /// </summary>
        public void Duplicate(out IStoreObject storeObject, StoreObjectType type)
        {
            var duplicate = _store.CreateStoreObject(type);
            var position = _file.Position;
            _file.Position = 0;
            _file.CopyTo(duplicate._file);
            _file.Position = position;
            duplicate._file.Position = 0;
            storeObject = duplicate;
        }

        public void MakePersistent()
        {
            _file.Flush(true);
            _deleteOnRelease = false;
        }

        public void MarkForDeletion()
        {
            _deleteOnRelease = true;
        }

        /// <summary>
        /// Releases the object: a temporary object, or one marked for deletion, is deleted.
        /// </summary>
        public void Dispose()
        {
            _file.Dispose();
            if (_deleteOnRelease)
            {
                File.Delete(_file.Name);
            }
        }
    }
}
