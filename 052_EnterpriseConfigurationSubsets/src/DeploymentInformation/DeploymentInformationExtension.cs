/*
 * Tells whether any listed component has the given ComponentId, using case-sensitive ordinal
 * equality. Both arguments are checked for null, and an empty Components collection gives false.
 */
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    public static class DeploymentInformationExtension
    {
        public static bool IsComponentInstalled(this IDeploymentInformation deploymentInformation, string componentId)
        {
            AdvancedGuard.CheckValuesNotNull(new {deploymentInformation, componentId});
            return deploymentInformation.Components.Any(component => component.ComponentId == componentId);
        }
    }
}
