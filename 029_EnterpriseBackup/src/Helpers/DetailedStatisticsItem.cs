using Enterprise.Common;

namespace Enterprise.Backup.Helpers
{
    /// <summary>
    /// Элемент детальной статистики хранилища карантина
    /// </summary>
    public sealed class DetailedStatisticsItem
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="verdict">Вердикт</param>
        /// <param name="objectsCount">Количество объектов указанного вердикта</param>
        /// <param name="totalSize">Суммарный размер объектов указанного вердикта</param>
        public DetailedStatisticsItem(string verdict, int objectsCount, long totalSize)
        {
            // Verdict must not be null. The count and size are not range-checked.
            Verdict = Guard.GetNotNull(verdict, "verdict");
            ObjectsCount = objectsCount;
            TotalSize = totalSize;
        }

        /// <summary>
        /// Вердикт
        /// </summary>
        public string Verdict { get; private set; }

        /// <summary>
        /// Количество объектов указанного вердикта
        /// </summary>
        public int ObjectsCount { get; private set; }

        /// <summary>
        /// Суммарный размер объектов указанного вердикта
        /// </summary>
        public long TotalSize { get; private set; }
    }
}
