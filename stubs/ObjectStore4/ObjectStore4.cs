// Stand-in for the native ObjectStore4 COM server: a store of message bodies kept as one file per
// object (named by the object's Guid) under the store folder. No memory store is kept.
using System;
using System.IO;

namespace Enterprise.ObjectStore.Interop
{
    public class ObjectStore4 : IObjectStore4
    {
        private string _storeFolder;
        private Guid _namespaceId;
        private IObjectStore4Logger _logger;

        public void Init(string storeFolder, uint memoryItemSizeKb, uint memoryItemsCount, Guid namespaceId, IObjectStore4Logger logger, object nill)
        {
            _namespaceId = namespaceId;
            _logger = logger;
            try
            {
                _storeFolder = Directory.CreateDirectory(storeFolder).FullName;
            }
            catch (Exception exception)
            {
                _logger?.FileStoreInitFailed(exception.HResult, namespaceId, storeFolder);
                throw;
            }
            _logger?.FileStoreInitSucceeded(namespaceId, _storeFolder);
        }

        public void CreateObject(out IStoreObject storeObject, int sizeHint, StoreObjectType type)
        {
            storeObject = CreateStoreObject(type);
        }

        public void OpenObject(out IStoreObject storeObject, Guid objectId)
        {
            var fileName = GetFileName(objectId);
            if (!File.Exists(fileName))
            {
                _logger?.FileNotFound(fileName, _namespaceId);
                throw new FileNotFoundException("No object " + objectId + " in the store.", fileName);
            }
            storeObject = new StoreObject(this, objectId, OpenFile(fileName, FileMode.Open, "open"), false);
        }

        public object EnumObjects(StoreObjectType type)
        {
            throw new NotSupportedException("The object store stand-in does not enumerate its objects.");
        }

        internal StoreObject CreateStoreObject(StoreObjectType type)
        {
            var objectId = Guid.NewGuid();
            // A temporary object lives until the object created here is released.
            return new StoreObject(this, objectId, OpenFile(GetFileName(objectId), FileMode.CreateNew, "create"), type != StoreObjectType.Persistent);
        }

        private string GetFileName(Guid objectId)
        {
            return Path.Combine(_storeFolder, objectId.ToString("D"));
        }

        private FileStream OpenFile(string fileName, FileMode mode, string operation)
        {
            try
            {
                // Other holders (also in other processes) may open the same object meanwhile.
                return new FileStream(fileName, mode, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            }
            catch (IOException exception)
            {
                _logger?.FileAccessError(exception.HResult, operation, fileName, _namespaceId);
                throw;
            }
        }
    }
}
