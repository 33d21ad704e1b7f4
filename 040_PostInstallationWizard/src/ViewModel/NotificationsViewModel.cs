/*
 * Provides the notifications page around an e-mail sending settings view model. A web service
 * address is filled in during construction. Validation covers the authentication, e-mail sending
 * and Exchange Web Services settings.
 */
using System.Linq;
using Enterprise.Common;
using Enterprise.Configuration.Validation;
using Ui.Mmc.Controls.EmailSendingSettings.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;

namespace PostInstallationWizard.ViewModel
{
    public sealed class NotificationsViewModel : PageViewModel
    {
        private readonly IValidator _validator;

        public NotificationsViewModel(EmailSendingSettingsViewModel viewModel, IValidator validator)
        {
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(viewModel, validator));

            EmailSendingSettingsViewModel = viewModel;
            _validator = validator;
            // Runs during construction, so the default address is set before the page is first
            // shown.
            SetDefaultWebServiceAddress();
        }

        public EmailSendingSettingsViewModel EmailSendingSettingsViewModel { get; private set; }

        public override Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults ValidateSelf()
        {
            // The page validates only these three settings objects together.
            return _validator.Validate(EmailSendingSettingsViewModel.AuthenticationSettings, EmailSendingSettingsViewModel.EmailSendingSettings, EmailSendingSettingsViewModel.ExchangeWebServicesSettings);
        }

        private void SetDefaultWebServiceAddress()
        {
            // The first listed address is used only if the list has entries and no address is set
            // yet.
            if (EmailSendingSettingsViewModel.WebServiceAddressList.Any() && string.IsNullOrEmpty(EmailSendingSettingsViewModel.WebServiceAddress.Value))
            {
                EmailSendingSettingsViewModel.WebServiceAddress.Value = EmailSendingSettingsViewModel.WebServiceAddressList.First();
            }
        }
    }
}
