namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// Metadata store versioner that doesn't allow any operation.
    /// </summary>
    internal sealed class InaccessibleMetadataStoreVersioner : IMetadataStoreVersioner
    {
        /// <summary>
        /// Checks if can work (basically it always false).
        /// </summary>
        public bool CanWorkWithCurrentVersion
        {
            // Never true, so any caller that checks this before working against the store will
            // refuse to proceed.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns "false" since it doesn't allow anything.
        /// </summary>
        /// <param name="upgradeScriptSteps">Ignored.</param>
        /// <returns>Always "false".</returns>
        public bool UpgradeToCurrentVersion(string upgradeScriptSteps)
        {
            // The script steps are never run, and the store stays at whatever version it already
            // has.
            return false;
        }
    }
}
