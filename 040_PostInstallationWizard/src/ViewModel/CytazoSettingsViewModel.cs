/*
 * Drives the wizard page for the CYTAZO agreement and cloud use. The page is visible only when the
 * deployment information lists an antispam component. One check box is backed by two objects, the
 * agreement and the antispam advanced settings. Reading it needs both to be true; writing it sets
 * both to the same value. Either object must be assigned before the check box property is read.
 */
using System.Linq;
using System.Windows.Input;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Ui.Mmc.Dialogs.CytazoAgreement;

namespace PostInstallationWizard.ViewModel
{
    /// <summary>
    /// This page covers the CYTAZO agreement and cloud use. It is shown only when antispam is
    /// deployed.
    /// </summary>
    public class CytazoSettingsViewModel : PageViewModel
    {
        private IAntispamAdvancedSettings _antispamAdvancedSettings;
        private ICytazoAgreement _cytazoAgreement;

        /// <summary>
        /// Visibility is computed once, from configuration loaded during construction, and is not
        /// recomputed later. Both async commands passed to the base are empty.
        /// </summary>
        public CytazoSettingsViewModel(ICytazoAgreementDialog cytazoAgreementDialog, IConfigurationManager configurationManager) : 
            base(new EmptyAsyncCommand(), new EmptyAsyncCommand(), CalculatePageVisibility(configurationManager.GetNotNull("configurationManager")))
        {
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(cytazoAgreementDialog));

            // The command only opens the agreement dialog and changes neither setting itself.
            ShowCytazoAgreement = new CommandSkeleton(() => cytazoAgreementDialog.ShowCytazoAgreement());
        }

        public ICommand ShowCytazoAgreement
        {
            get; 
            private set;
        }

        public bool AgreeToCytazoAgreementAndUseCloud
        {
            get
            {
                // For example, an accepted agreement with UseCloud off reads as false; writing
                // true then turns both on.
                return _cytazoAgreement.IsCytazoAgreementAccepted &&
                       _antispamAdvancedSettings.UseCloud;
            }
            set
            {
                // Skipping an unchanged value avoids redundant writes and notifications.
                if(value == AgreeToCytazoAgreementAndUseCloud)
                {
                    return;
                }
                _cytazoAgreement.IsCytazoAgreementAccepted = value;
                _antispamAdvancedSettings.UseCloud = value;
                InvokePropertyChanged(() => AgreeToCytazoAgreementAndUseCloud);
            }
        }

        public IAntispamAdvancedSettings AntispamAdvancedSettings
        {
            get
            {
                return _antispamAdvancedSettings;
            }
            set
            {
                _antispamAdvancedSettings = value;
                // The combined flag depends on this object, so its change is raised here as well.
                InvokePropertyChanged(() => AgreeToCytazoAgreementAndUseCloud);
            }
        }

        public ICytazoAgreement CytazoAgreement
        {
            get
            {
                return _cytazoAgreement;
            }
            set
            {
                _cytazoAgreement = value;
                InvokePropertyChanged(() => AgreeToCytazoAgreementAndUseCloud);
            }
        }

        private static bool CalculatePageVisibility (IConfigurationManager configurationManager)
        {
            var deploymentInformation = configurationManager.Load<IDeploymentInformation>();
            // The page is shown if any deployed component has the antispam feature ID.
            return deploymentInformation.Components.Any(component => component.ComponentId == Common.FeatureId.Antispam);
        }

    }
}
