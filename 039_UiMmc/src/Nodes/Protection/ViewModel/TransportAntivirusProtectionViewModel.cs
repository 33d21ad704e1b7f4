/*
 * View model for transport-level antivirus settings, built on the common antivirus view model.
 * Write-only properties feed transport-specific general and action settings into the base's
 * GeneralSettings and ActionSettings. Visibility depends on whether the transport antivirus
 * component is installed.
 */
using System.Linq.Expressions;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class TransportAntivirusProtectionViewModel : CommonAntivirusProtectionViewModel
    {
        public TransportAntivirusProtectionViewModel(IResourceProvider resourceProvider)
            : base(resourceProvider)
        {
        }

        public ITransportAntivirusGeneralSettings TransportGeneralSettings
        {
            set { GeneralSettings = value; }
        }

        public ITransportAntivirusActionSettings TransportActionSettings
        {
            set { ActionSettings = value; }
        }

        public IDeploymentInformation DeploymentInformation { get; set; }

        public bool IsVisible
        {
            // DeploymentInformation has no null check here, so it must be set before this getter
            // is read.
            get { return DeploymentInformation.IsComponentInstalled(Common.FeatureId.AntivirusTransport); }
        }

        public override bool VirusProtectionTurnedOn
        {
            get { return GeneralSettings.ProtectionEnabled; }
            set
            {
                // Returning early when unchanged avoids a redundant write and a spurious
                // PropertyChanged notification.
                if (value == GeneralSettings.ProtectionEnabled)
                {
                    return;
                }
                GeneralSettings.ProtectionEnabled = value;
                InvokePropertyChanged(() => VirusProtectionTurnedOn);
            }
        }
    }
}
