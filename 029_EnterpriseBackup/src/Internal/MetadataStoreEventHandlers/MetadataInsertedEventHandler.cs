using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;

namespace Enterprise.Backup.Internal.MetadataStoreEventHandlers
{
    /// <summary>
    /// Обработчик события вставки метаданных
    /// </summary>
    internal sealed class MetadataInsertedEventHandler
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="metadataStoreEventSource">Поставщик событий</param>
        public MetadataInsertedEventHandler(IMetadataStoreEventSource metadataStoreEventSource)
        {
            // Subscribing here makes every inserted record persist its stored file, so an object
            // is kept only once its record exists.
            Guard.CheckNotNull(metadataStoreEventSource, "metadataStoreEventSource");
            metadataStoreEventSource.MetadataInserted += PersistMetadata;
        }

        /// <summary>
        /// Фиксирует хранилище для объекта переданных метаданных
        /// </summary>
        /// <param name="metadata">Метаданные, объект которых требуется зафиксировать</param>
        private static void PersistMetadata(Metadata metadata)
        {
            // The cast assumes every inserted record is a StoreMetadata. Any other Metadata throws
            // InvalidCastException here.
            StoreMetadata storeMetadata = (StoreMetadata) metadata;
            // Safe to call on repeated insert events because persisting happens once per instance.
            storeMetadata.PersistAndDisposeObjectOnce();
        }
    }
}
