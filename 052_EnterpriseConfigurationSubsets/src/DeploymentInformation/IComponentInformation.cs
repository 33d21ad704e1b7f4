/*
 * File-stored record holding one component identifier string, which the container-based provider
 * copies.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    [FileStored]
    public interface IComponentInformation
    {
        string ComponentId { get; set; }
    }
}
