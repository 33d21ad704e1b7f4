namespace Enterprise.Configuration.Logging {
    /// <summary>
    /// Represents logger that is able to write messages about the configuration processing
    /// </summary>
    public interface IConfigurationLogger {
        /// <summary>
        /// Logs the event that indicates that the subset is corrupted.
        /// </summary>
        void LogSubsetIsCorrupted(string serializedSubsetContent);
    }
}
