/*
 * Explicitly stored deployment description; the container-based provider fills Components with one
 * entry per component.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    [ExplicitlyStored]
    public interface IDeploymentInformation
    {
        ICollection<IComponentInformation> Components { get; set; }
    }
}
