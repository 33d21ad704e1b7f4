/*
 * Shows an action pane item only when the deployment information lists a component whose id
 * matches the item's binding. Visibility is recomputed for a binding when it is added to
 * BoundItems, and for every bound item when Settings is assigned. Items added before Settings is
 * set are hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.Actions;
using IDeploymentInformation = Enterprise.Configuration.Subsets.DeploymentInformation.IDeploymentInformation;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel.Features
{
    public sealed class ActionPaneItemsToComponentBinder
    {
        private IDeploymentInformation _deploymentInformation;

        public ActionPaneItemsToComponentBinder()
        {
            var bindingsCollection = new BindingsCollection();
            // Chains UpdateVisibility after the collection's existing callback, so each inserted
            // binding is evaluated at once.
            bindingsCollection.ItemAdded = (Action<ActionPaneItemToComponentBinding>) Delegate.Combine(bindingsCollection.ItemAdded,
                                                                                                        (Action<ActionPaneItemToComponentBinding>) UpdateVisibility);
            BoundItems = bindingsCollection;
        }

        public IDeploymentInformation Settings
        {
            set
            {
                _deploymentInformation = value;

                foreach (ActionPaneItemToComponentBinding binding in BoundItems)
                    UpdateVisibility(binding);
            }
        }

        public ICollection<ActionPaneItemToComponentBinding> BoundItems { get; set; }

        private void UpdateVisibility(ActionPaneItemToComponentBinding binding)
        {
            var settings = _deploymentInformation;
            if (settings == null)
            {
                binding.Item.Visible = false;
                return;
            }

            // Example: with components A and B deployed, a binding for B becomes visible and a
            // binding for C is hidden. Ids are compared with string equality.
            IComponentInformation componentInformation = settings.Components.FirstOrDefault(info => info.ComponentId == binding.ComponentId);
            binding.Item.Visible = componentInformation != null;
        }
    }

    public sealed class ActionPaneItemToComponentBinding
    {
        public MmcActionsPaneItem Item { get; set; }

        public string ComponentId { get; set; }
    }
}
