using Enterprise.Backup.Events;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;

namespace Enterprise.Backup
{
    /// <summary>
    /// Фасад карантинного хранилища
    /// </summary>
    public interface IQuarantineBackupFacade
    {
        /// <summary>
        /// Вставщик карантинного хранилища
        /// </summary>
        IQuarantineBackupInserter QuarantineBackupInserter { get; }

        /// <summary>
        /// Поставщик метаданных карантинного хранилища
        /// </summary>
        IQuarantineBackupMetadataProvider MetadataProvider { get; }

        /// <summary>
        /// Очиститель метаданных карантинного хранилища
        /// </summary>
        IMetadataCleaner MetadataCleaner { get;}

        /// <summary>
        /// Поставщик событий
        /// </summary>
        IMetadataStoreEventSource MetadataStoreEventSource { get; }

        /// <summary>
        /// Поставщик событий карантинного хранилища
        /// </summary>
        IQuarantineBackupEventSource QuarantineBackupEventSource { get; }

        /// <summary>
        /// Менеджер очистки карантинного хранилища
        /// </summary>
        IQuarantineBackupDataPurger QuarantineBackupDataPurger { get; }

        /// <summary>
        /// Версионер карантинного хранилища
        /// </summary>
        IMetadataStoreVersioner MetadataStoreVersioner { get; }
    }
}
