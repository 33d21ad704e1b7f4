/*
 * Reports which component ids the deployment information model lists, and whether a given feature
 * name matches one of them.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using IDeploymentInformation=Enterprise.Configuration.Subsets.DeploymentInformation.IDeploymentInformation;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel.Features
{
    public sealed class FeaturesViewModel : ModelBasedViewModel<IDeploymentInformation>, IFeaturesViewModel
    {
        public IEnumerable<string> ComponentsAvailable
        {
            get
            {
                // Reads the model on every access and copies the ids to an array, so each
                // IsFeatureDeployed call rebuilds the list.
                return Model.Components.Select(componentInformation => componentInformation.ComponentId).ToArray();
            }
        }

        public bool IsFeatureDeployed(string featureName)
        {
            return ComponentsAvailable.Contains(featureName);
        }
    }
}
