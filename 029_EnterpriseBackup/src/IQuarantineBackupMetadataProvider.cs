using Enterprise.Backup.MetadataStore;

namespace Enterprise.Backup
{
    /// <summary>
    /// Поставщик метаданных карантинного хранилища
    /// </summary>
    public interface IQuarantineBackupMetadataProvider : IMetadataProvider
    {
        /// <summary>
        /// Получает объект метаданных карантинного хранилища, соответствующий переданному идентификатору
        /// </summary>
        /// <param name="metadataId">Идентификатор метаданных</param>
        /// <returns>Объект метаданных карантинного хранилища, соответствующий переданному идентификатору</returns>
        StoreMetadata GetStoreMetadataById(int metadataId);

        /// <summary>
        /// Получает массив объектов метаданных карантинного хранилища, соответствующих переданному запросу
        /// </summary>
        /// <param name="metadataProvidingCriteria">Параметры запроса</param>
        /// <returns>Массив объектов метаданных карантинного хранилища, соответствующих переданному запросу</returns>
        StoreMetadataProvidingResult GetStoreMetadata(MetadataProvidingCriteria metadataProvidingCriteria);
    }
}
