namespace Enterprise.Backup.MetadataStore
{
    public interface IMetadataStoreVersioner
    {
        /// <summary>
        /// This method can be used for performing upgrade of the MetadataStore to 
        /// current version from any previous version.
        /// </summary>
        /// <param name="upgradeScriptSteps">Upgrade script parameterized by version numbers. 
        /// See <see cref="DatabaseConfigurationParameters"/> for more details.</param>
        bool UpgradeToCurrentVersion(string upgradeScriptSteps);

        /// <summary>
        /// Retrieves information about whether the MetadataStore can work with the database.
        /// </summary>
        bool CanWorkWithCurrentVersion { get; }
    }
}
