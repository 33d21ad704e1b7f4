namespace Enterprise.Configuration.Logging {
    /// <summary>
    /// Enumerates the types of events that can happen in the subsystem
    /// </summary>
    public enum ConfigurationEventType {
        /// <summary>
        /// Indicates that the subset is corrupted.
        /// </summary>
        SubsetIsCorrupted        
    }
}
