/*
 * Backs a settings form for sending email. The administrator address and web service address come
 * from an email-sending subset, the login and password from an Exchange authentication object, and
 * the list of known web service addresses from a web services subset. Three string item view
 * models wrap the editable fields and forward their change notifications, so the test-send command
 * is re-checked and the form refreshes. The settings objects are assigned through properties after
 * construction, and each setter points the matching item view models at the new source. A
 * test-send command passes the current values to the settings tester, and a browse command fills
 * the account name from a user picker.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Configuration.SecurityForExchange.ExchangeWebServices;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using JetBrains.Annotations;

namespace Ui.Mmc.Controls.EmailSendingSettings.ViewModel
{
    public sealed class EmailSendingSettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// These start null and are set by the owner through the properties below;
        /// WebServiceAddressList, PasswordChanged and SendEmailCommand read them, so the matching
        /// property must be assigned before they are used.
        /// </summary>
        private IEmailSendingSettingsSubset _emailSendingSettings;
        private IExchangeWebServicesSubset _exchangeWebServicesSettings;
        private IExchangeAuthenticationSettings _authenticationSettings;

        [NotNull] private readonly IValidator _validator;

        public EmailSendingSettingsViewModel([NotNull] IUserNameRequester userNameRequester, [NotNull] IValidator validator,
                                             [NotNull] IExchangeWebServiceSettingsTester exchangeWebServiceSettingsTester)
        {
            AdvancedGuard.CheckValuesNotNull(new {
                userNameRequester, validator, exchangeWebServiceSettingsTester
            });

            _validator = validator;

            // Each item view model reads and writes the one property picked by its selector and
            // validates it with the shared validator; its source object is given later through
            // UpdatePropertySource in the setters.
            EmailAddress = new SubsetStringItemViewModel<IEmailSendingSettingsSubset>(item => item.AdministratorEmailAddress, validator);
            WebServiceAddress = new SubsetStringItemViewModel<IEmailSendingSettingsSubset>(settings => settings.WebServiceAddress, validator);
            AccountName = new SubsetStringItemViewModel<IExchangeAuthenticationSettings>(item => item.Login, validator);

            // The handlers read SendEmailCommand only when a change fires, not at subscription, so
            // the command can still be created on the next line.
            PropagatePropertyChangesFromStringItemViews(new INotifyPropertyChanged[] { EmailAddress, WebServiceAddress, AccountName });

            // The password is taken from AuthenticationSettings because it has no item view model.
            // The test mail goes to the administrator address itself, so besides all three fields
            // being valid, that address must also be non-empty.
            SendEmailCommand = new CommandSkeleton(() => exchangeWebServiceSettingsTester.TrySendTestEmail(WebServiceAddress.Value, AccountName.Value,
                                                                                                           AuthenticationSettings.Password, EmailAddress.Value),
                                                   () => AccountName.IsValid && EmailAddress.IsValid && WebServiceAddress.IsValid && !string.IsNullOrEmpty(EmailAddress.Value));
            // The picker's callback writes the chosen name into AccountName.Value, the same item
            // the user types into.
            BrowseAccountCommand = new CommandSkeleton(() => userNameRequester.RequestUserName(userName => AccountName.Value = userName));
        }

        public IEmailSendingSettingsSubset EmailSendingSettings
        {
            get
            {
                return _emailSendingSettings;
            }
            set
            {
                // Only this setter goes through Guard.GetNotNull; the other two store whatever
                // value they are given.
                _emailSendingSettings = Guard.GetNotNull(value, "EmailSendingSettings");

                EmailAddress.UpdatePropertySource(value);
                WebServiceAddress.UpdatePropertySource(value);

                // Raised after the item view models are pointed at the new source, so bound
                // controls read values from the new settings.
                OnPropertiesChanged();
            }
        }

        public IExchangeWebServicesSubset ExchangeWebServicesSettings
        {
            get
            {
                return _exchangeWebServicesSettings;
            }
            set
            {
                _exchangeWebServicesSettings = value;

                OnPropertiesChanged();
            }
        }

        public IExchangeAuthenticationSettings AuthenticationSettings
        {
            get
            {
                return _authenticationSettings;
            }
            set
            {
                _authenticationSettings = value;
                
                AccountName.UpdatePropertySource(value);

                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Reads through ExchangeWebServicesSettings on every access, so it follows the most
        /// recently assigned subset and needs that property to be set.
        /// </summary>
        public ICollection<string> WebServiceAddressList
        {
            get
            {
                return ExchangeWebServicesSettings.WebServices;
            }
        }

        public SubsetStringItemViewModel<IEmailSendingSettingsSubset> WebServiceAddress { get; private set; }

        public SubsetStringItemViewModel<IExchangeAuthenticationSettings> AccountName { get; private set; }

        /// <summary>
        /// A new command is built on each get. The view pushes the password through it, and it is
        /// stored straight on AuthenticationSettings with no item view model or validator involved.
        /// </summary>
        public ICommand PasswordChanged
        {
            get
            {
                return new CommandSkeleton<string>(newPassword => AuthenticationSettings.Password = newPassword);
            }
        }

        public SubsetStringItemViewModel<IEmailSendingSettingsSubset> EmailAddress { get; private set; }

        public CommandSkeleton SendEmailCommand { get; private set; }

        public ICommand BrowseAccountCommand { get; private set; }

        /// <summary>
        /// Any property change on any item re-queries SendEmailCommand's can-execute state and
        /// raises this view model's own change notification. The handlers are never removed, but
        /// the items are created and held by this view model, so they share its lifetime.
        /// </summary>
        private void PropagatePropertyChangesFromStringItemViews(IEnumerable<INotifyPropertyChanged> notifyPropertyChangeds)
        {
            foreach (INotifyPropertyChanged notifyPropertyChanged in notifyPropertyChangeds)
            {
                notifyPropertyChanged.PropertyChanged += (_, __) =>
                                                         {
                                                             SendEmailCommand.RaiseCanExecuteChanged();
                                                             OnPropertiesChanged();
                                                         };
            }
        }
    }
}
