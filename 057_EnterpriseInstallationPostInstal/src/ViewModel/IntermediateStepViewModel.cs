/*
 * Pairs a wizard step's display name with the view shown for it; the name must be non-empty and
 * the view non-null.
 */
using Enterprise.Common;
using System.Windows;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class IntermediateStepViewModel
    {
        public IntermediateStepViewModel(string stepName, UIElement view)
        {
            Guard.CheckNotEmpty(stepName, "stepName");
            AdvancedGuard.CheckValuesNotNull(view);

            StepName = stepName;
            View = view;
        }

        public string StepName { get; private set; }

        public UIElement View { get; private set; }
    }
}
