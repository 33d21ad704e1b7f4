namespace Enterprise.Backup
{
    /// <summary>
    /// Параметры очистки карантинного хранилища
    /// </summary>
    public sealed class CleaningParameters
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public CleaningParameters(
            uint maxNumberOfStoredObjects, uint maxDaysInStorage,
            ulong optimalStorageSize, uint maxDeletionsPerSecond)
        {
            // Values are stored as given, with no range checks. A zero limit is passed on as is to
            // the purger and the limiter.
            MaxNumberOfStoredObjects = maxNumberOfStoredObjects;
            MaxDaysInStorage = maxDaysInStorage;
            // This is a size target, not a hard cap. The purger cleans down to a share of it.
            OptimalStorageSize = optimalStorageSize;
            // Each purge run builds a fresh limiter from this value, so its counting starts over
            // every run.
            MaxDeletionsPerSecond = maxDeletionsPerSecond;
        }

        /// <summary>
        /// Максимально допустимое количество хранимых файлов в карантине
        /// </summary>
        public uint MaxNumberOfStoredObjects { get; set; }

        /// <summary>
        /// Максимально допустимое время хранения файлов в карантине
        /// </summary>
        public uint MaxDaysInStorage { get; set; }

        /// <summary>
        /// Оптимальный размер хранилища карантина
        /// </summary>
        public ulong OptimalStorageSize { get; set; }

        /// <summary>
        /// Максимальное количество удалений в секунду
        /// </summary>
        public uint MaxDeletionsPerSecond { get; set; }
    }
}
