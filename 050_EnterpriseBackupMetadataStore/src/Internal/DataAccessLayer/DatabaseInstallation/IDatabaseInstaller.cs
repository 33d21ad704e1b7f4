using System.Data.SqlClient;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.DatabaseInstallation
{
    /// <summary>
    /// Internal interface of the metadata store db installer.
    /// </summary>
    internal interface IDatabaseInstaller
    {
        /// <summary>
        /// Creates the metadata database schema.
        /// </summary>
        void Install();
    }
}
