namespace BackupServices
{
    /// <summary>
    /// Represents a triggerable event for a backup store.
    /// </summary>
    public enum BackupStoreEvent
    {
        /// <summary>
        /// Triggered when a store is almost full.
        /// </summary>
        StoreAlmostFull,

        /// <summary>
        /// Triggered when a store is full.
        /// </summary>
        StoreFull
    }
}
