using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.ObjectStore;

namespace Enterprise.Backup.Internal
{
    /// <summary>
    /// Вставщик карантинного хранилища
    /// </summary>
    internal sealed class QuarantineBackupInserter : IQuarantineBackupInserter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="metadataStoreFacade">Фасад с функциями работы с хранилищем метаданных</param>
        public QuarantineBackupInserter(IMetadataStoreFacade metadataStoreFacade)
        {
            _metadataStoreFacade = Guard.GetNotNull(metadataStoreFacade, "metadataStoreFacade");
        }

        /// <summary>
        /// Записывает объект в карантинное хранилище
        /// </summary>
        /// <param name="storeObject">Объект для добавления в хранилище</param>
        /// <param name="objectMetadata">Метаданные объекта</param>
        public void InsertObject(IStoreObject storeObject, Metadata objectMetadata)
        {
            // The insert is asynchronous. The stored file is persisted only when the inserted
            // event fires for this StoreMetadata.
            _metadataStoreFacade.AsyncMetadataInserter.InsertMetadata(new StoreMetadata(storeObject, objectMetadata));
        }

        private readonly IMetadataStoreFacade _metadataStoreFacade;
    }
}
