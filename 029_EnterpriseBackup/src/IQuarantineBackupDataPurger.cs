namespace Enterprise.Backup
{
    /// <summary>
    /// Сервис очистки карантинного хранилища
    /// </summary>
    public interface IQuarantineBackupDataPurger
    {
        /// <summary>
        /// Производит очистку карантинного хранилища
        /// </summary>
        /// <param name="cleaningParameters">Параметры очистки</param>
        void PurgeQuarantine(CleaningParameters cleaningParameters);
    }
}
