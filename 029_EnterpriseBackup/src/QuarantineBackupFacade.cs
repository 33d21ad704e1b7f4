using System;
using Enterprise.Backup.Events;
using Enterprise.Backup.Internal;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;
using Enterprise.ObjectStore;

namespace Enterprise.Backup
{
    /// <summary>
    /// Фасад карантинного хранилища
    /// </summary>
    public sealed class QuarantineBackupFacade : IQuarantineBackupFacade
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="metadataStoreFacade">Фасад с функциями работы с хранилищем метаданных</param>
        /// <param name="objectStore">Хранилище объектов</param>
        /// <param name="instanceId">Идентификатор экземпляра хранилища</param>
        /// <param name="storeObjectPropertiesProvider">Поставщик дополнительных свойств объекта</param>
        /// <param name="backupEventManager">Менеджер событий для карантинного хранилища</param>
        public QuarantineBackupFacade(
            IMetadataStoreFacade metadataStoreFacade, IObjectStore objectStore,
            IStoreObjectPropertiesProvider storeObjectPropertiesProvider, Guid instanceId,
            QuarantineBackupEventManager backupEventManager)
        {
            // The container checks the same arguments again. Checking here keeps the exception
            // coming from the public constructor.
            AdvancedGuard.CheckValuesNotNull(
                new { metadataStoreFacade, objectStore, storeObjectPropertiesProvider, backupEventManager });
            _quarantineBackupContainer = new QuarantineBackupContainer(
                metadataStoreFacade, objectStore, storeObjectPropertiesProvider, instanceId, backupEventManager);
            // Configuring in the constructor means every property getter below returns a ready
            // component.
            _quarantineBackupContainer.Configure();
        }
        
        /// <summary>
        /// Вставщик карантинного хранилища
        /// </summary>
        public IQuarantineBackupInserter QuarantineBackupInserter 
        {
            get { return _quarantineBackupContainer.QuarantineBackupInserter; } 
        }

        /// <summary>
        /// Поставщик метаданных карантинного хранилища
        /// </summary>
        public IQuarantineBackupMetadataProvider MetadataProvider 
        {
            get { return _quarantineBackupContainer.QuarantineBackupMetadataProvider; } 
        }

        /// <summary>
        /// Очиститель метаданных карантинного хранилища
        /// </summary>
        public IMetadataCleaner MetadataCleaner
        { 
            get
            {
                // Deleting through this cleaner also removes the stored file, through the deletion
                // handler.
                return _quarantineBackupContainer.MetadataStoreFacade.MetadataCleaner;
            }
        }

        /// <summary>
        /// Поставщик событий менеджера изменений метаданных
        /// </summary>
        public IQuarantineBackupEventSource QuarantineBackupEventSource 
        {
            // The same manager instance receives ObjectDeleted and exception events from the
            // deletion handler.
            get { return _quarantineBackupContainer.QuarantineBackupEventManager; } 
        }

        /// <summary>
        /// Менеджер очистки карантинного хранилища
        /// </summary>
        public IQuarantineBackupDataPurger QuarantineBackupDataPurger 
        { 
            get { return _quarantineBackupContainer.QuarantineBackupDataPurger; } 
        }

        /// <summary>
        /// Версионер карантинного хранилища
        /// </summary>
        public IMetadataStoreVersioner MetadataStoreVersioner 
        {
            get { return _quarantineBackupContainer.MetadataStoreFacade.MetadataStoreVersioner; } 
        }

        /// <summary>
        /// Поставщик событий
        /// </summary>
        public IMetadataStoreEventSource MetadataStoreEventSource 
        {
            get { return _quarantineBackupContainer.MetadataStoreFacade.MetadataStoreEventSource; } 
        }

        private readonly QuarantineBackupContainer _quarantineBackupContainer;
    }
}
