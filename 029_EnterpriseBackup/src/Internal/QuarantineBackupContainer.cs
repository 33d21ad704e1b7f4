/*
 * Builds the quarantine store's object graph from a metadata store facade, an object store and a
 * properties provider. The constructor only records the required inputs. Configure then fills each
 * optional dependency that is still null with a default, attaches handlers for metadata insertion
 * and deletion to the metadata store's event source, and builds the purger from the finished
 * pieces. QuarantineBackupFacade creates the container, calls Configure at once and then exposes
 * the container's properties.
 */
using System;
using Enterprise.Backup.Events;
using Enterprise.Backup.Internal.MetadataStoreEventHandlers;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.ObjectStore;

namespace Enterprise.Backup.Internal
{
    /// <summary>
    /// Контейнер, отвечающий за настройку составляющих карантинного хранилища
    /// </summary>
    internal sealed class QuarantineBackupContainer
    {
        public QuarantineBackupContainer(
            IMetadataStoreFacade metadataStoreFacade, IObjectStore objectStore,
            IStoreObjectPropertiesProvider storeObjectPropertiesProvider, Guid instanceId, 
            QuarantineBackupEventManager backupEventManager)
        {
            // Guid is a value type, so instanceId is not part of the null check. It later becomes
            // the installation filter that the purger applies to all its queries.
            AdvancedGuard.CheckValuesNotNull(
                new { metadataStoreFacade, objectStore, storeObjectPropertiesProvider, backupEventManager });
            ObjectStore = objectStore;
            StoreObjectPropertiesProvider = storeObjectPropertiesProvider;
            MetadataStoreFacade = metadataStoreFacade;
            InstanceId = instanceId;
            QuarantineBackupEventManager = backupEventManager;
        }

        /// <summary>
        /// Фасад с функциями работы с хранилищем метаданных
        /// </summary>
        public IMetadataStoreFacade MetadataStoreFacade { get; set; }

        /// <summary>
        /// Хранилище объектов
        /// </summary>
        public IObjectStore ObjectStore { get; set; }

        /// <summary>
        /// Вставщик карантинного хранилища
        /// </summary>
        public IQuarantineBackupInserter QuarantineBackupInserter { get; set; }

        /// <summary>
        /// Поставщик свойств объекта
        /// </summary>
        public IStoreObjectPropertiesProvider StoreObjectPropertiesProvider { get; set; }

        /// <summary>
        /// Поставщик метаданных карантинного хранилища
        /// </summary>
        public IQuarantineBackupMetadataProvider QuarantineBackupMetadataProvider { get; set; }

        /// <summary>
        /// Сервис очистки карантинного хранилища
        /// </summary>
        public QuarantineBackupDataPurger QuarantineBackupDataPurger { get; set; }

        /// <summary>
        /// Менеджер событий
        /// </summary>
        public QuarantineBackupEventManager QuarantineBackupEventManager { get; set; }

        /// <summary>
        /// Поставщик текущего времени
        /// </summary>
        public ICurrentTimeProvider CurrentTimeProvider { get; set; }

        /// <summary>
        /// Сервис засыпания
        /// </summary>
        public ISleeper Sleeper { get; set; }

        /// <summary>
        /// Идентификатор экземпляра карантинного хранилища
        /// </summary>
        public Guid InstanceId { get; set; }

        /// <summary>
        /// Настраивает составляющие карантинного хранилища
        /// </summary>
        public void Configure()
        {
            // Values assigned before Configure take precedence over these defaults. The time
            // provider and the sleeper must exist before the purger at the end receives them.
            CurrentTimeProvider = CurrentTimeProvider ?? new CurrentTimeProvider();
            Sleeper = Sleeper ?? new Sleeper();
            QuarantineBackupEventManager = QuarantineBackupEventManager ?? new QuarantineBackupEventManager();
            QuarantineBackupInserter = QuarantineBackupInserter ?? new QuarantineBackupInserter(MetadataStoreFacade);
            // Needs the raw metadata provider, the properties provider and the object store,
            // because it opens the stored object for each StoreMetadata it returns.
            QuarantineBackupMetadataProvider = QuarantineBackupMetadataProvider ?? new QuarantineBackupMetadataProvider(
                MetadataStoreFacade.MetadataProvider, StoreObjectPropertiesProvider, ObjectStore);
            // The handlers are not kept in fields: their constructors subscribe to the event
            // source, whose delegates keep them reachable. Each call to Configure subscribes
            // another pair.
            new MetadataInsertedEventHandler(MetadataStoreFacade.MetadataStoreEventSource);
            // Receives the event manager settled above, so ObjectDeleted and exception notices
            // reach subscribers of QuarantineBackupEventSource.
            new MetadataDeletedEventHandler(MetadataStoreFacade.MetadataStoreEventSource, ObjectStore, 
                MetadataStoreFacade.MetadataProvider, StoreObjectPropertiesProvider, QuarantineBackupEventManager);
            // Unlike the members above, the purger is always rebuilt, replacing any value set
            // beforehand.
            QuarantineBackupDataPurger = new QuarantineBackupDataPurger(
                QuarantineBackupMetadataProvider, MetadataStoreFacade.MetadataCleaner,
                StoreObjectPropertiesProvider, CurrentTimeProvider, Sleeper, InstanceId);
        }
    }
}
