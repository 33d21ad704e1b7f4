using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.ObjectStore;

namespace Enterprise.Backup
{
    /// <summary>
    /// Объект метаданных с объектом контейнера
    /// </summary>
    public sealed class StoreMetadata : Metadata
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="storeObject">Объект контейнера</param>
        /// <param name="metadata">Метаданные</param>
        public StoreMetadata(IStoreObject storeObject, Metadata metadata)
            : base(metadata)
        {
            // The stored object is held until PersistAndDisposeObjectOnce runs.
            _storeObject = Guard.GetNotNull(storeObject, "storeObject");
        }

        /// <summary>
        /// Фиксирует и освобождает хранилище в соответствии с назначением метода
        /// </summary>
        public void PersistAndDisposeObjectOnce()
        {
            // The flag is set before MakePersistent, so a failure there is not retried on a later
            // call.
            if (_objectWasPersisted)
            {
                return;
            }

            _objectWasPersisted = true;
            _storeObject.MakePersistent();
            // After this call, StoreObject still returns the disposed object.
            _storeObject.Dispose();
        }

        /// <summary>
        /// Возвращает объект хранилища
        /// </summary>
        public IStream StoreObject { get { return _storeObject; } }

        private bool _objectWasPersisted;
        private readonly IStoreObject _storeObject;
    }
}
