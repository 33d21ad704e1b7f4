using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Validation;
using Enterprise.Installation.PostInstallationWizard.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Controls.Proxy;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace PostInstallationWizard.ViewModel
{
    /// <summary>
    /// This updater page also requires a proxy address whenever the CYTAZO settings use a proxy.
    /// </summary>
    public class CytazoAwareUpdaterPageViewModel : UpdaterPageViewModel
    {
        private readonly CytazoAwareProxySettingViewModel _updaterViewModel;
        private readonly IResourceProvider _resourceProvider;

        public CytazoAwareUpdaterPageViewModel(
            AutoUpdatesViewModel autoUpdatesViewModel,
            CytazoAwareProxySettingViewModel updaterViewModel,
            IValidator validator,
            IResourceProvider resourceProvider)
            : base(autoUpdatesViewModel, updaterViewModel, validator)
        {
            // Only resourceProvider is checked here.
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(resourceProvider));

            _updaterViewModel = updaterViewModel;
            _resourceProvider = resourceProvider;
        }

        public override ValidationResults ValidateSelf()
        {
            var validationResults = base.ValidateSelf();

            // This reads the CYTAZO flag directly rather than UseProxyServer. A null or empty address
            // fails even when the updater's own proxy option is off.
            if (_updaterViewModel.CytazoConnectionSettings.UseProxy && string.IsNullOrEmpty(_updaterViewModel.ProxyServerAddress.Value))
            {
                // The error is attached to this page with an empty key and tag.
                validationResults.AddResult(
                    new ValidationResult(
                        _resourceProvider.GetString_PostInstallationWizard_SpecifyProxyNameOrIp(),
                        this,
                        string.Empty,
                        string.Empty,
                        new ObjectValidator(GetType())));
            }

            return validationResults;
        }

    }
}
