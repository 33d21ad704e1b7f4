/*
 * View model for one notification entry. Its flag properties read and write an INotificationSubset
 * directly and skip all work when a value is unchanged, while AdditionalAddresses edits the
 * subset's address string with validation. Two lists of extra flag view models are added at
 * construction. A test-email command sends to the additional addresses and is enabled only when
 * sending to them is on and the address text is valid and non-empty. Replacing
 * NotificationSettings points the address editor at the new subset and announces every property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Notifications.ViewModel
{
    public sealed class NotificationViewModel : ViewModelBase
    {
        private INotificationSubset _subset;
        private bool _isExpanded;
        private readonly ObservableCollection<ExtendedFlagViewModel> _extendedFlags;
        private readonly ObservableCollection<ExtendedFlagViewModel> _extendedRecipientFlags;

        public NotificationViewModel(string caption, INotificationSubset subset, IEnumerable<ExtendedFlagViewModel> extendedRecipientFlags, IEnumerable<ExtendedFlagViewModel> extendedFlags, IValidator validator, IEmailTester emailTester)
        {
            Guard.CheckNotEmpty(caption, "caption");
            _subset = Guard.GetNotNull(subset, "subset");
            Guard.CheckNotNull(validator, "validator");
            Guard.CheckNotNull(emailTester, "emailTester");
            Caption = caption;
            _extendedFlags = new ObservableCollection<ExtendedFlagViewModel>();
            _extendedRecipientFlags = new ObservableCollection<ExtendedFlagViewModel>();

            _extendedRecipientFlags.AddRange(extendedRecipientFlags);
            _extendedFlags.AddRange(extendedFlags);
            // The address editor is created and given its source before the command is built,
            // because the command's delegates read AdditionalAddresses.
            AdditionalAddresses = new SubsetStringItemViewModel<INotificationSubset>(settings => settings.AdditionalAddresses, validator);
            AdditionalAddresses.UpdatePropertySource(subset);

            // The test mail goes to the address text current at execution time. The enable
            // condition is re-queried whenever one of the events wired below fires.
            var sendEmailCommand = new CommandSkeleton(
                    () => emailTester.TrySendTestEmail(AdditionalAddresses.Value),
                    () => SendEmailToAdditionalAddresses && AdditionalAddresses.IsValid && !String.IsNullOrEmpty(AdditionalAddresses.Value));

            // Any property change on this view model, such as toggling
            // SendEmailToAdditionalAddresses, makes the UI re-query whether the command can run.
            PropertyChanged += (sender, args) => sendEmailCommand.RaiseCanExecuteChanged();
            // Edits to the address text are reported through the item's own ValueChanged event, so
            // that event is wired separately.
            AdditionalAddresses.ValueChanged += sendEmailCommand.RaiseCanExecuteChanged;

            SendEmailCommand = sendEmailCommand;
        }

        public INotificationSubset NotificationSettings
        {
            get { return _subset; }
            set
            {
                // A null subset is rejected before anything is replaced, so on failure the old
                // subset stays in place.
                Guard.CheckNotNull(value, "NotificationSettings");
                _subset = value;
                // The address editor holds its own reference to the subset and must be moved as
                // well; OnPropertiesChanged then refreshes every bound flag.
                AdditionalAddresses.UpdatePropertySource(value);
                OnPropertiesChanged();
            }
        }

        public string Caption { get; set; }

        public bool ReportToEventLog
        {
            get { return _subset.ReportToEventLog; }
            set
            {
                if (ReportToEventLog == value)
                    return;

                _subset.ReportToEventLog = value;
                InvokePropertyChanged(() => ReportToEventLog);
            }
        }

        public bool SendEmailToAdministrator
        {
            get { return _subset.SendEmailToAdministrator; }
            set
            {
                if (SendEmailToAdministrator == value)
                    return;

                _subset.SendEmailToAdministrator = value;
                InvokePropertyChanged(() => SendEmailToAdministrator);
            }
        }

        public bool SendEmailToAdditionalAddresses
        {
            get { return _subset.SendEmailToAdditionalAddresses; }
            set 
            {
                if (SendEmailToAdditionalAddresses == value)
                    return;

                _subset.SendEmailToAdditionalAddresses = value;
                InvokePropertyChanged(() => SendEmailToAdditionalAddresses);
            }
        }

        public SubsetStringItemViewModel<INotificationSubset> AdditionalAddresses { get; private set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // Expansion is UI state only and is never written to the subset.
                if (_isExpanded == value)
                    return;

                _isExpanded = value;
                InvokePropertyChanged(() => IsExpanded);
            }
        }

        public ObservableCollection<ExtendedFlagViewModel> ExtendedFlags
        {
            get { return _extendedFlags; }
        }

        public ObservableCollection<ExtendedFlagViewModel> ExtendedRecipientFlags
        {
            get { return _extendedRecipientFlags; }
        }

        public string HelpTopic { get; set; }
        public ICommand SendEmailCommand { get; private set; }
    }
}
