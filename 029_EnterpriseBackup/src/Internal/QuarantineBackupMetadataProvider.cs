using System.Linq;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.ObjectStore;

namespace Enterprise.Backup.Internal
{
    /// <summary>
    /// Поставщик метаданных карантинного хранилища
    /// </summary>
    internal sealed class QuarantineBackupMetadataProvider : IQuarantineBackupMetadataProvider
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="metadataProvider">Провайдер метаданных</param>
        /// <param name="storeObjectPropertiesProvider">Поставщик свойств объекта Store</param>
        /// <param name="objectStore">Хранилище объектов</param>
        public QuarantineBackupMetadataProvider(IMetadataProvider metadataProvider, IStoreObjectPropertiesProvider storeObjectPropertiesProvider, IObjectStore objectStore)
        {
            _metadataProvider = Guard.GetNotNull(metadataProvider, "metadataProvider");
            _storeObjectPropertiesProvider = Guard.GetNotNull(storeObjectPropertiesProvider, "storeObjectPropertiesProvider");
            _objectStore = Guard.GetNotNull(objectStore, "objectStore");
        }

        /// <summary>
        /// Получить объект по идентификатору метаданных
        /// </summary>
        /// <param name="metadataId">Идентификатор метаданных</param>
        /// <returns>Объект метаданных</returns>
        public Metadata GetMetadataById(int metadataId)
        {
            // Returns only the record. No stored file is opened here.
            return _metadataProvider.GetMetadataById(metadataId);
        }

        /// <summary>
        /// Получает метаданные, соответствующие заданным параметрам запроса
        /// </summary>
        /// <param name="metadataProvidingCriteria">Параметры запроса</param>
        /// <returns>Метаданные, запрошенные заданными параметрами</returns>
        public MetadataProvidingResult GetMetadata(MetadataProvidingCriteria metadataProvidingCriteria)
        {
            return _metadataProvider.GetMetadata(metadataProvidingCriteria);
        }

        /// <summary>
        /// Рассчитывает статистику
        /// </summary>
        /// <param name="statisticsCalculationParameters">Параметры расчета статистики</param>
        /// <returns>Массив рассчитанных статистических показателей</returns>
        public StatisticsCalculationResult[] CalculateStatistics(StatisticsCalculationParameters statisticsCalculationParameters)
        {
            return _metadataProvider.CalculateStatistics(statisticsCalculationParameters);
        }

        /// <summary>
        /// Получает объект метаданных карантинного хранилища, соответствующий переданному идентификатору
        /// </summary>
        /// <param name="metadataId">Идентификатор метаданных</param>
        /// <returns>Объект метаданных карантинного хранилища, соответствующий переданному идентификатору</returns>
        public StoreMetadata GetStoreMetadataById(int metadataId)
        {
            Metadata metadata = _metadataProvider.GetMetadataById(metadataId);
            // Opens the stored file. The caller owns the returned StoreMetadata and its open
            // object.
            return new StoreMetadata(_objectStore.OpenObject(_storeObjectPropertiesProvider.GetMetadataProperties(metadata).StoreObjectId), metadata);
        }

        /// <summary>
        /// Получает массив объектов метаданных карантинного хранилища, соответствующих переданному запросу
        /// </summary>
        /// <param name="metadataProvidingCriteria">Параметры запроса</param>
        /// <returns>Массив объектов метаданных карантинного хранилища, соответствующих переданному запросу</returns>
        public StoreMetadataProvidingResult GetStoreMetadata(MetadataProvidingCriteria metadataProvidingCriteria)
        {
            MetadataProvidingResult result = _metadataProvider.GetMetadata(metadataProvidingCriteria);
            // Opens one stored file for each record found, all at once. The caller is responsible
            // for releasing them.
            return new StoreMetadataProvidingResult(
                result.TotalMatchedObjects,
                result.FoundMetadata
                    .Select(it => new StoreMetadata(
                        _objectStore.OpenObject(_storeObjectPropertiesProvider.GetMetadataProperties(it).StoreObjectId), it
                    ))
                    .ToArray());
        }

        private readonly IMetadataProvider _metadataProvider;
        private readonly IStoreObjectPropertiesProvider _storeObjectPropertiesProvider;
        private readonly IObjectStore _objectStore;
    }
}
