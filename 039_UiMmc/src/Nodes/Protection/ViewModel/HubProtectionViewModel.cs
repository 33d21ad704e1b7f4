/*
 * Groups the view models shown for hub protection: transport antivirus and antispam, together with
 * a reset command and a help topic id. All four arguments are checked for null, and none of the
 * properties can be changed after construction. The class itself raises no change notifications.
 */
using System.Windows.Input;
using Enterprise.Common;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class HubProtectionViewModel
    {
        public HubProtectionViewModel(
            TransportAntivirusProtectionViewModel antivirusProtectionViewModel,
            AntispamProtectionViewModel antispamProtectionViewModel,
            ICommand resetConfigurationToDefaultValuesCommand,
            string helpTopicId)
        {
            // A null in any of the four arguments fails here, before any property is assigned.
            AdvancedGuard.CheckValuesNotNull(
                antivirusProtectionViewModel, antispamProtectionViewModel, resetConfigurationToDefaultValuesCommand, helpTopicId);

            AntivirusProtectionViewModel = antivirusProtectionViewModel;
            AntispamProtectionViewModel = antispamProtectionViewModel;

            ResetConfigurationToDefaultValues = resetConfigurationToDefaultValuesCommand;

            HelpTopicId = helpTopicId;
        }

        public TransportAntivirusProtectionViewModel AntivirusProtectionViewModel { get; private set; }

        public AntispamProtectionViewModel AntispamProtectionViewModel { get; private set; }

        public ICommand ResetConfigurationToDefaultValues { get; private set; }

        public string HelpTopicId { get; private set; }
    }
}
