using System.IO;
using Enterprise.Backup.Events;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;
using Enterprise.ObjectStore;

namespace Enterprise.Backup.Internal.MetadataStoreEventHandlers
{
    /// <summary>
    /// Обработчик события удаления метаданных
    /// </summary>
    internal sealed class MetadataDeletedEventHandler
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="metadataStoreEventSource">Поставщик событий</param>
        /// <param name="objectStore">Хранилище объектов</param>
        /// <param name="metadataProvider">Поставщик метаданных</param>
        /// <param name="storeObjectPropertiesProvider">Поставщика свойств объекта</param>
        /// <param name="quarantineBackupEventGenerator">Генератор событий карантинного хранилища</param>
        public MetadataDeletedEventHandler(
            IMetadataStoreEventSource metadataStoreEventSource, IObjectStore objectStore,
            IMetadataProvider metadataProvider, IStoreObjectPropertiesProvider storeObjectPropertiesProvider, 
            IQuarantineBackupEventGenerator quarantineBackupEventGenerator)
        {
            // Stored after a null check, while the event source is subscribed to directly without
            // one.
            _objectStore = Guard.GetNotNull(objectStore, "objectStore");
            _metadataProvider = Guard.GetNotNull(metadataProvider, "metadataProvider");
            _storeObjectPropertiesProvider = Guard.GetNotNull(storeObjectPropertiesProvider, "storeObjectPropertiesProvider");
            _quarantineBackupEventGenerator = Guard.GetNotNull(quarantineBackupEventGenerator, "quarantineBackupEventGenerator");
            // The handler runs before the record is removed, so the record can still be read to
            // find its stored file.
            metadataStoreEventSource.MedatataDeleting += MedatataDeleting;
        }

        /// <summary>
        /// Обработчик события, вызываемого перед удалением метаданных
        /// </summary>
        /// <param name="metadataId">Идентификатор метаданных</param>
        private void MedatataDeleting(int metadataId)
        {
            // Read before deletion because the stored file's id is taken from this record.
            Metadata oldMetadata = _metadataProvider.GetMetadataById(metadataId);

            //Если при открытии или маркировании объекта из карантинного хранилища на удаление возникла ошибка IO,
            //событие об удалении объекта не вызывается, вместо него сообщается об исключении
            try
            {
                // The file is marked for deletion and released, and only then is ObjectDeleted
                // raised. If an IOException is thrown, the event is skipped.
                IStoreObject storeObject = _objectStore.OpenObject(
                    _storeObjectPropertiesProvider.GetMetadataProperties(oldMetadata).StoreObjectId);
                storeObject.MarkForDeletion();
                // Dispose is not reached if MarkForDeletion throws.
                storeObject.Dispose();

                _quarantineBackupEventGenerator.OnObjectDeleted(oldMetadata);
            }
            catch (IOException exception)
            {
                // Only IOException is turned into an event. Any other exception propagates to the
                // code raising the deleting event.
                _quarantineBackupEventGenerator.OnExceptionHappened(exception);
            }
        }

        private readonly IObjectStore _objectStore;
        private readonly IMetadataProvider _metadataProvider;
        private readonly IStoreObjectPropertiesProvider _storeObjectPropertiesProvider;
        private readonly IQuarantineBackupEventGenerator _quarantineBackupEventGenerator;
    }
}
