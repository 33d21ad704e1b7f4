using System.Collections.Generic;
using System.IO;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Actions on stored objects, identified by their typed metadata.
    /// </summary>
    public interface IBackupedObjectActionsExecuter
    {
        /// <summary>
        /// Возвращает поток с содержимым объекта карантина 
        /// </summary>
        /// <param name="objectMetadata">объект карантина</param>
        /// <returns></returns>
        Stream GetObjectStream(TypedQuarantineMetadata objectMetadata);
        
        /// <summary>
        /// Удаляет из карантина группу сообщений бэкапа.
        /// </summary>
        void DeleteObjects(IEnumerable<TypedQuarantineMetadata> objectMetadatas);

        /// <summary>
        /// Отправлет объект карантина сообщения на анализ.
        /// </summary>
        void SendObjectToAnalysis(TypedQuarantineMetadata objectMetadata);

        /// <summary>
        /// Отправить объект карантина получателям
        /// </summary>
        /// <param name="objectMetadata"></param>
        void SendObjectToRecipients(TypedQuarantineMetadata objectMetadata);
    }
}
