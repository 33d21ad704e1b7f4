/*
 * Abstract read-only storage for IServerInformationSubset that adds no members to its base.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    public abstract class ServerInformationSubsetProvider : ReadonlyPrototypeBasedSubsetStorage<IServerInformationSubset>
    {
    }
}
