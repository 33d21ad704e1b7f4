using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enterprise.Backup.Helpers;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.Internal
{
    /// <summary>
    /// Сервис очистки карантинного хранилища
    /// </summary>
    internal sealed class QuarantineBackupDataPurger : IQuarantineBackupDataPurger
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="currentTimeProvider">Провайдер текущего времени</param>
        /// <param name="metadataProvider">Провайдер метаданных для карантинного хранилища</param>
        /// <param name="metadataCleaner">Очиститель метаданных</param>
        /// <param name="sleeper">Механизм засыпаний</param>
        /// <param name="instanceId">Id экземпляра поставщика карантинного хранилища</param>
        /// <param name="storeObjectPropertiesProvider">Поставщик свойств объекта</param>
        public QuarantineBackupDataPurger(
            IQuarantineBackupMetadataProvider metadataProvider, 
            IMetadataCleaner metadataCleaner,
            IStoreObjectPropertiesProvider storeObjectPropertiesProvider, 
            ICurrentTimeProvider currentTimeProvider, 
            ISleeper sleeper,
            Guid instanceId)
        {
            // Checked as one group so a missing dependency fails construction and not a later
            // purge.
            AdvancedGuard.CheckValuesNotNull(
                new { currentTimeProvider, sleeper, metadataProvider, metadataCleaner, storeObjectPropertiesProvider });
            _metadataProvider = metadataProvider;
            _metadataCleaner = metadataCleaner;
            _storeObjectPropertiesProvider = storeObjectPropertiesProvider;
            _currentTimeProvider = currentTimeProvider;
            _sleeper = sleeper;

            // Every query made by this purger is limited to records of this instance.
            _metadataFilteringExpression = new BinaryPredicate(
                MetadataColumnNames.InstallationId, BinaryPredicateTypes.Equal, instanceId);
        }

        /// <summary>
        /// Производит очистку карантинного хранилища
        /// </summary>
        /// <param name="cleaningParameters"> Параметры очистки карантинного хранилища</param>
        public void PurgeQuarantine(CleaningParameters cleaningParameters)
        {
            // Running totals of what this run has removed, subtracted from the snapshot taken
            // before the loop.
            uint deletedObjectsCount = 0;
            ulong deletedObjectsSize = 0;
            var deletionLimiter = new DeletionLimiter(
                cleaningParameters.MaxDeletionsPerSecond, _currentTimeProvider, _sleeper);
            // The snapshot is taken once. Records added while the purge runs are not counted in
            // these totals.
            BriefMetadataStatistics summary = StandardMetedataRequests.GetBriefCollectionSummary(
                _metadataProvider, _metadataFilteringExpression);
            MetadataProperties metadataProperties;
            // Oldest records come first, read in pages of BatchSize, capped at the object count in
            // the snapshot.
            foreach (Metadata currentStoreMetadata in GetStoreMetadata(BatchSize, summary.ObjectCount))
            {
                metadataProperties = _storeObjectPropertiesProvider.GetMetadataProperties(currentStoreMetadata);
                // The stop check runs before each deletion, using the next candidate's age.
                if (WasDeletedEnough(summary, cleaningParameters, metadataProperties, deletedObjectsCount, deletedObjectsSize))
                {
                    break;
                }

                // Throttles before the delete, so the rate limit covers each DeleteMetadata call.
                deletionLimiter.WaitUntilDeletionIsAllowed();

                // Deleting the record raises the store's deleting event, and that handler marks
                // the stored file for deletion.
                _metadataCleaner.DeleteMetadata(currentStoreMetadata.MetadataId);

                deletedObjectsCount++;
                deletedObjectsSize += metadataProperties.RoundedSize;
            }
        }

        /// <summary>
        /// Возвращает целиком весь объем хранилища
        /// </summary>
        /// <param name="metadataProvider">Поставщик метаданных</param>
        /// <returns>Краткие параметры объема хранилища</returns>
        public BriefMetadataStatistics GetBriefCollectionSummary(IMetadataProvider metadataProvider)
        {
            // Counts rows with "*" and sums the rounded sizes, filtered to this instance.
            var allObjects = new StatisticsCalculationField("*", StatisticsFunctions.Count);
            var roundedSize = new StatisticsCalculationField("RoundedSize", StatisticsFunctions.Sum);

            StatisticsCalculationResult[] result = metadataProvider.CalculateStatistics(
                new StatisticsCalculationParameters(new[] {allObjects, roundedSize}, _metadataFilteringExpression));
            // Single() throws if the provider returns no row or more than one. The shared helper
            // instead returns zeros when it gets no rows.
            StatisticsCalculationResult maximumCalculationResult = result.Single();

            return new BriefMetadataStatistics(
                maximumCalculationResult.GetFieldResult<uint>(allObjects),
                maximumCalculationResult.GetFieldResult<ulong>(roundedSize));
        }

        /// <summary>
        /// Определяет, удалено ли достаточное количество файлов для того, чтобы карантинное хранилище для
        /// данного типа файлов было очищено до указанного уровня <see cref="CleanThresholdInPercent" />
        /// </summary>
        /// <param name="statistics">Хранилище объектов, по которому требуется определить, очищено ли оно доостаточно</param>
        /// <param name="cleaningParameters">Пороги для хранилища объектов и время статистики для них</param>
        /// <param name="metadataProperties">Свойства объекта, по которому требуется определить, можно ли его удалять</param>
        /// <param name="deletedObjectsCount">Количество удаленных объектов</param>
        /// <param name="deletedObjectsSize">Размер удаленных объектов</param>
        /// <returns>true, если удаление можно прекратить, иначе false</returns>
        private bool WasDeletedEnough(
            BriefMetadataStatistics statistics, CleaningParameters cleaningParameters, 
            MetadataProperties metadataProperties, uint deletedObjectsCount, ulong deletedObjectsSize)
        {
            /* Контекст: в ТЗ указано, что очистка хранилища происходит до определенного уровня. Так как очистка
             * происходит при добавлении файлов, а не по таймеру, то после непродолжительного простоя наличие объектов
             * превышает порог очистки.
             */
            var objectsCountThreshold = (uint)Math.Ceiling(cleaningParameters.MaxNumberOfStoredObjects * CleanThresholdInPercent);
            // Example: with MaxNumberOfStoredObjects = 1000 and OptimalStorageSize = 500 MB,
            // cleaning may stop at 800 objects and 400 MB.
            var objectsSizeThreshold = (ulong)Math.Ceiling(cleaningParameters.OptimalStorageSize * CleanThresholdInPercent);
            
            // Both the remaining count and the remaining size must be strictly under their
            // thresholds before the age check applies.
            if (objectsCountThreshold > statistics.ObjectCount - deletedObjectsCount &&
                objectsSizeThreshold > statistics.TotalSize - deletedObjectsSize)
            {
                // Stops only when the next oldest record is younger than MaxDaysInStorage. Because
                // records come oldest first, every later one is younger still.
                return cleaningParameters.MaxDaysInStorage > (_currentTimeProvider.GetCurrentUtcTime() - metadataProperties.TimeAdded).TotalDays;
            }

            // Over either threshold, deletion continues whatever the age of the object.
            return false;
        }

        /// <summary>
        /// Целиком перечисляет все метаданные хранилища
        /// </summary>
        /// <param name="pageSize">Размер страницы</param>
        /// <param name="objectsCount">Количество объектов в хранилище</param>
        /// <returns>Поставщика метаданных</returns>
        private IEnumerable<Metadata> GetStoreMetadata(int pageSize, uint objectsCount)
        {
            // Sorting by TimeAdded ascending is what makes the age check in WasDeletedEnough apply
            // to all remaining records.
            return _metadataProvider.EnumerateMetadataInPagingMode(
                    _metadataFilteringExpression, new MetadataSortingRule("TimeAdded", ListSortDirection.Ascending),
                    pageSize, objectsCount);
        }

        private readonly IQuarantineBackupMetadataProvider _metadataProvider;
        private readonly IMetadataCleaner _metadataCleaner;
        private readonly IStoreObjectPropertiesProvider _storeObjectPropertiesProvider;
        private readonly ICurrentTimeProvider _currentTimeProvider;
        private readonly ISleeper _sleeper;
        private readonly MetadataFilteringExpression _metadataFilteringExpression; 
        /// <summary>
        /// Cleaning goes down to 80% of the limits, leaving headroom so that new inserts do not
        /// trigger a purge right away.
        /// </summary>
        private const double CleanThresholdInPercent = 0.8;
        /// <summary>
        /// Page size used when reading candidate records.
        /// </summary>
        private const int BatchSize = 100; 
    }
}
