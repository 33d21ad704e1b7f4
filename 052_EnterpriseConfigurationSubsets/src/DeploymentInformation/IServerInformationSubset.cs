/*
 * Explicitly stored server version and installation path, both plain strings without defaults.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    [ExplicitlyStored]
    public interface IServerInformationSubset
    {
        string Version { get; set; }

        string InstallationPath { get; set; }
    }
}
