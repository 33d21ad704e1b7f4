/*
 * Abstract read-only storage for IDeploymentInformation that adds no members to its base.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    public abstract class DeploymentInformationPrototypeProvider : ReadonlyPrototypeBasedSubsetStorage<IDeploymentInformation>
    {
    }
}
