using System;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;

namespace Enterprise.Backup.Events
{
    /// <summary>
    /// Менеджер событий карантинного хранилища
    /// </summary>
    public class QuarantineBackupEventManager : MetadataStoreEventsManager, IQuarantineBackupEventSource, IQuarantineBackupEventGenerator
    {
        #region Events
        /// <summary>
        /// Событие, возникающее после удаления метаданных из карантинного хранилища 
        /// </summary>
        public event Action<Metadata> ObjectDeleted = Actions.DoNothing;

        #endregion

        #region Methods
        
        /// <summary>
        /// Raises ObjectDeleted. The event starts with a no-op handler, so this never needs a null
        /// check even with no subscribers.
        /// </summary>
        public void OnObjectDeleted(Metadata metadata)
        {
            ObjectDeleted(metadata);
        }

        #endregion
    }
}
