/*
 * File-stored SQL Server name and database name, with no defaults or validators.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    [FileStored]
    public interface IBackendDatabaseConfiguration
    {
        string SqlServerName { get; set; }

        string DatabaseName { get; set; }
    }
}
