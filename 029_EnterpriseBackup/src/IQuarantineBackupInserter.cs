using Enterprise.Backup.MetadataStore;
using Enterprise.ObjectStore;

namespace Enterprise.Backup
{
    /// <summary>
    /// Вставщик карантинного хранилища
    /// </summary>
    public interface IQuarantineBackupInserter
    {
        /// <summary>
        /// Записывает объект в карантинное хранилище
        /// </summary>
        /// <param name="storeObject">Объект для добавления в хранилище</param>
        /// <param name="objectMetadata">Метаданные объекта</param>
        void InsertObject(IStoreObject storeObject, Metadata objectMetadata);
    }
}
