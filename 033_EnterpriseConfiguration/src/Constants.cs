namespace Enterprise.Configuration
{
    /// <summary>
    /// Configuration constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Folder for files containing configuration data. 
        /// </summary>
        public static readonly string ConfigurationFolderName = "Configuration";
    }
}
