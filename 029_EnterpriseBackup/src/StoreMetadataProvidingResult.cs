using Enterprise.Common;

namespace Enterprise.Backup
{
    /// <summary>
    /// Результат вызова метода <see cref="Enterprise.Backup.MetadataStore.IMetadataProvider.GetMetadata"/>
    /// для объектов карантинного хранилища
    /// </summary>
    public sealed class StoreMetadataProvidingResult
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="totalMatchedObjects">Количество всех удовлетворяющих условиям объектов</param>
        /// <param name="foundMetadata">Найденные объекты</param>
        public StoreMetadataProvidingResult(int totalMatchedObjects, StoreMetadata[] foundMetadata)
        {
            // The total may be larger than FoundMetadata.Length, for example when results are
            // paged.
            Guard.CheckTrue(totalMatchedObjects >= 0, "totalMatchedObjects should be nonnegative");
            TotalMatchedObjects = totalMatchedObjects;

            FoundMetadata = Guard.GetNotNull(foundMetadata, "foundMetadata");
        }

        /// <summary>
        /// Количество всех удовлетворяющих условиям объектов
        /// </summary>
        public int TotalMatchedObjects { get; set; }

        /// <summary>
        /// Найденные объекты
        /// </summary>
        public StoreMetadata[] FoundMetadata { get; set; }
    }
}
