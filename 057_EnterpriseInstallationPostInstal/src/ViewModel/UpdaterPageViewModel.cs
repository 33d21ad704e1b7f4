/*
 * Groups an auto-updates view model and an updater settings view model into one wizard page. Its
 * own validation passes two values from the updater settings view model to an injected validator.
 */
using Enterprise.Common;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel {
    public class UpdaterPageViewModel : PageViewModel {
        private readonly IValidator _validator;

        public UpdaterPageViewModel(AutoUpdatesViewModel autoUpdatesViewModel,
                                    UpdaterSettingViewModel updaterViewModel, IValidator validator) {
            AdvancedGuard.CheckValuesNotNull(new {autoUpdatesViewModel, updaterViewModel, validator});

            AutoUpdatesViewModel = autoUpdatesViewModel;
            UpdaterSettingsViewModel = updaterViewModel;
            _validator = validator;
        }

        /// <summary>
        /// The private setters mean both view models are assigned only in the constructor and
        /// cannot be replaced afterwards.
        /// </summary>
        public UpdaterSettingViewModel UpdaterSettingsViewModel { get; private set; }

        public AutoUpdatesViewModel AutoUpdatesViewModel { get; private set; }


        /// <summary>
        /// Only ProxyAuthenticationSettings and Settings are validated; AutoUpdatesViewModel is not
        /// passed, so it never affects this page's result.
        /// </summary>
        public override ValidationResults ValidateSelf() {
            return _validator.Validate(UpdaterSettingsViewModel.ProxyAuthenticationSettings,
                                       UpdaterSettingsViewModel.Settings);
        }
    }
}
