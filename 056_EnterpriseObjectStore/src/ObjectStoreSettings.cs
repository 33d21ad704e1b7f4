using System;

namespace Enterprise.ObjectStore
{
    /// <summary>
    ///     Represents settings for a <see cref="IObjectStore" />
    /// </summary>
    public sealed class ObjectStoreSettings
    {
        /// <summary>
        ///     Id of the namespace, must be unique per process
        /// </summary>
        public Guid NamespaceId { get; set; }

        /// <summary>
        ///     Absolute path for file store
        /// </summary>
        public String StoreFolder { get; set; }

        /// <summary>
        ///     Memory store max item size
        /// </summary>
        public Int32 MemoryStoreItemSizeKb { get; set; }

        /// <summary>
        ///     Memory store max item count
        /// </summary>
        public Int32 MemoryStoreItemsCount { get; set; }
    }
}
