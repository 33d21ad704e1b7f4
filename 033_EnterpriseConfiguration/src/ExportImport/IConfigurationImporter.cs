namespace Enterprise.Configuration.ExportImport {
    /// <summary>
    /// Business interface implemented by object that performs the import user interface flow.
    /// </summary>
    public interface IConfigurationImporter {
        /// <summary>
        /// Shows the navigation and import progress.
        /// </summary>
        /// <param name="exportedSubsetsContent">Content of the file with exported subsets.</param>
        void ImportConfiguration(string exportedSubsetsContent);
    }
}
