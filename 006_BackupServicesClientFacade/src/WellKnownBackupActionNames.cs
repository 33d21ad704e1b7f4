namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Проидентификаторы всех стандартных действий
    /// </summary>
    public class WellKnownBackupActionNames
    {
        /// <summary>
        /// Удалить объекты карантина
        /// </summary>
        public const string DeleteObjectOperationId = "delete backup objects";

        /// <summary>
        /// Отправить получателям объекты карантина
        /// </summary>
        public const string SendToRecipientsOperationId = "send backup objects to recipients";
        
        /// <summary>
        /// Запустить на анализ объекты карантина
        /// </summary>
        public const string SendForAnalysisOperationId = "send backup objects for analysis";
    }
}
