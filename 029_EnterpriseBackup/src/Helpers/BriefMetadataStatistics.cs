namespace Enterprise.Backup.Helpers
{
    /// <summary>
    /// Краткая статистика хранилища метаданных
    /// </summary>
    public sealed class BriefMetadataStatistics
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="objectCount">Количество объектов</param>
        /// <param name="totalSize">Суммарный размер объектов</param>
        public BriefMetadataStatistics(uint objectCount, ulong totalSize)
        {
            // Values are taken as given. The purger subtracts its deletions from these unsigned
            // totals.
            ObjectCount = objectCount;
            TotalSize = totalSize;
        }

        /// <summary>
        /// Количество объектов
        /// </summary>
        public uint ObjectCount { get; private set; }

        /// <summary>
        /// Суммарный размер объектов
        /// </summary>
        public ulong TotalSize { get; private set; }
    }
}
