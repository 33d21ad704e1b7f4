/*
 * Builds and refreshes the list of notification editors for a notification settings subset.
 * Assigning NotificationSettings builds the editors when the list is empty, and otherwise points
 * the existing editors at the new subset, finding each one by its localized caption. The infected,
 * corrupted and protected object entries appear only when the Antivirus feature is deployed, and
 * the system-issues entry is always added. Each entry gets checkbox view models whose getters and
 * setters close over the subset, so ticking a box writes straight into the configuration. The
 * email-settings command only raises an event for a listener to handle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Configuration.SecurityForExchange.Notifications;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Controls.Notifications.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;

namespace Ui.Mmc.Nodes.Notifications.ViewModel
{
    public sealed class NotificationListViewModel : ViewModelBase
    {
        #region Class constants and attributes

        /// <summary>
        /// Passed as the general flags for the three email-protection entries, which carry only
        /// recipient flags.
        /// </summary>
        private readonly ExtendedFlagViewModel[] _emptyExtendedFlags = new ExtendedFlagViewModel[0];
        /// <summary>
        /// Passed as the recipient flags for the system-issues entry, which has no recipient
        /// choices.
        /// </summary>
        private readonly ExtendedFlagViewModel[] _emptyRecipientsExtendedFlags = new ExtendedFlagViewModel[0];

        /// <summary>
        /// Help topic keys, one per entry, assigned to each editor's HelpTopic when it is built.
        /// </summary>
        private const string InfectedHelpTopic = "Notifications_InfectedExpander";
        private const string CorruptedHelpTopic = "Notifications_CorruptedExpander";
        private const string ProtectedHelpTopic = "Notifications_ProtectedExpander";
        private const string SystemErrorsHelpTopic = "Notifications_SystemErrorsExpander";

        private readonly IValidator _validator;
        /// <summary>
        /// Only returned by the getter; the editors keep their own references to the parts they
        /// were given.
        /// </summary>
        private INotificationListSubset _notificationsSettings;
        private readonly IEmailTester _emailTester;
        private readonly IFeaturesViewModel _featuresViewModel;
        private readonly IResourceProvider _resourceProvider;

        #endregion

        #region Constructors and destructor

        public NotificationListViewModel(
            IEmailTester emailTester,
            IFeaturesViewModel featuresViewModel,
            IValidator validator,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(emailTester, featuresViewModel,
                                             validator, resourceProvider);

            _emailTester = emailTester;
            _featuresViewModel = featuresViewModel;
            _validator = validator;
            _resourceProvider = resourceProvider;

            Notifications = new ObservableCollection<NotificationViewModel>();
            // The lambda reads the event field each time the command runs, so handlers subscribed
            // after construction are called; the empty default delegate lets it run with no
            // subscriber.
            EditEmailSendingSettingsCommand = new CommandSkeleton(() => EditEmailSendingSettingsRequested());
        }

        #endregion

        #region Public properties

        public ObservableCollection<NotificationViewModel> Notifications { get; private set; }

        public INotificationListSubset NotificationSettings
        {
            get
            {
                return _notificationsSettings;
            }
            set
            {
                _notificationsSettings = value;

                // The collection's emptiness picks the path: the first assignment creates the
                // editors, and later ones reuse the same objects, so bound controls keep their
                // items and each entry keeps its IsExpanded state.
                if (Notifications.Count == 0)
                {
                    AddNotifications(value);
                }
                else
                {
                    ModifyNotifications(value);
                }
            }
        }

        public event Action EditEmailSendingSettingsRequested = delegate { };

        public ICommand EditEmailSendingSettingsCommand { get; private set; }

        #endregion

        #region Private

        /// <summary>
        /// Each editor is found with First by comparing its Caption to the current resource string.
        /// If Antivirus became deployed after the list was built, or a caption no longer matches,
        /// First throws InvalidOperationException.
        /// </summary>
        private void ModifyNotifications(INotificationListSubset value)
        {
            if (_featuresViewModel.IsFeatureDeployed(Common.FeatureId.Antivirus))
            {
                var infected = Notifications.First(viewModel => viewModel.Caption == _resourceProvider.GetString_Notification_InfectedObject());
                // The flags are rebuilt rather than left in place because each flag's closures
                // captured the previous subset; clearing first keeps the old flags from staying
                // beside the new ones.
                infected.ExtendedRecipientFlags.Clear();
                infected.ExtendedRecipientFlags.AddRange(GetExtendedRecipientsFlags(value.InfectedObjectNotificationSubset));
                infected.NotificationSettings = value.InfectedObjectNotificationSubset;

                var corrupted = Notifications.First(viewModel => viewModel.Caption == _resourceProvider.GetString_Notification_CorruptedObject());
                corrupted.ExtendedRecipientFlags.Clear();
                corrupted.ExtendedRecipientFlags.AddRange(GetExtendedRecipientsFlags(value.CorruptedObjectNotificationSubset));
                corrupted.NotificationSettings = value.CorruptedObjectNotificationSubset;

                var protectedObject = Notifications.First(viewModel => viewModel.Caption == _resourceProvider.GetString_Notification_ProtectedObject());
                protectedObject.ExtendedRecipientFlags.Clear();
                protectedObject.ExtendedRecipientFlags.AddRange(GetExtendedRecipientsFlags(value.ProtectedObjectNotificationSubset));
                protectedObject.NotificationSettings = value.ProtectedObjectNotificationSubset;
            }

            var systemErrors = Notifications.First(viewModel => viewModel.Caption == _resourceProvider.GetString_Notification_SystemIssues());
            // The system entry holds its flags in ExtendedFlags, not in the recipient list, so
            // that list is the one rebuilt here.
            systemErrors.ExtendedFlags.Clear();
            systemErrors.ExtendedFlags.AddRange(GetSystemNotificationExtendedFlags(value));
            systemErrors.NotificationSettings = value.SystemNotificationSubset;
        }

        /// <summary>
        /// The order of the Add calls is the display order: infected, corrupted, protected, then
        /// system issues. Without Antivirus the list holds one entry.
        /// </summary>
        private void AddNotifications(INotificationListSubset value)
        {
            if (_featuresViewModel.IsFeatureDeployed(Common.FeatureId.Antivirus))
            {
                Notifications.Add(GetNotificationViewModel(
                    _resourceProvider.GetString_Notification_InfectedObject(),
                    value.InfectedObjectNotificationSubset,
                    GetExtendedRecipientsFlags(value.InfectedObjectNotificationSubset),
                    _emptyExtendedFlags,
                    InfectedHelpTopic));
                Notifications.Add(GetNotificationViewModel(
                    _resourceProvider.GetString_Notification_CorruptedObject(),
                    value.CorruptedObjectNotificationSubset,
                    GetExtendedRecipientsFlags(value.CorruptedObjectNotificationSubset),
                    _emptyExtendedFlags,
                    CorruptedHelpTopic));
                Notifications.Add(GetNotificationViewModel(
                    _resourceProvider.GetString_Notification_ProtectedObject(),
                    value.ProtectedObjectNotificationSubset,
                    GetExtendedRecipientsFlags(value.ProtectedObjectNotificationSubset),
                    _emptyExtendedFlags,
                    ProtectedHelpTopic));
            }

            Notifications.Add(GetNotificationViewModel(
                  _resourceProvider.GetString_Notification_SystemIssues(), 
                  value.SystemNotificationSubset,
                  _emptyRecipientsExtendedFlags,
                  GetSystemNotificationExtendedFlags(value),
                  SystemErrorsHelpTopic));

            // The system-issues entry is always added, so the count is at least one here. The
            // first entry starts expanded: infected objects when Antivirus is deployed, otherwise
            // system issues.
            if (Notifications.Count > 0)
            {
                Notifications[0].IsExpanded = true;
            }
        }

        /// <summary>
        /// The update-issue and license-issue flags re-read value.SystemNotificationSubset on every
        /// get and set instead of capturing it once, so they follow whatever that property returns
        /// on the captured list subset.
        /// </summary>
        private IEnumerable<ExtendedFlagViewModel> GetSystemNotificationExtendedFlags(INotificationListSubset value)
        {
            return new[]
                       {
                           new ExtendedFlagViewModel(
                               () => value.SystemNotificationSubset.NotifyAboutUpdateIssues,
                               newValue => value.SystemNotificationSubset.NotifyAboutUpdateIssues = newValue,
                               _resourceProvider.GetString_Notification_UpdateIssues()),
                           new ExtendedFlagViewModel(
                               () => value.SystemNotificationSubset.NotifyAboutLicenseIssues,
                               newValue => value.SystemNotificationSubset.NotifyAboutLicenseIssues = newValue,
                               _resourceProvider.GetString_Notification_LicenseIssues())
                       };
        }

        /// <summary>
        /// Gives each editor the shared validator and email tester. HelpTopic is set by the object
        /// initializer after the constructor has run.
        /// </summary>
        private NotificationViewModel GetNotificationViewModel(
            string notificationHeaderCaption, 
            INotificationSubset subset,
            IEnumerable<ExtendedFlagViewModel> extendedRecipientsFlags,
            IEnumerable<ExtendedFlagViewModel> extendedFlags,
            string helpTopic)
        {
            return new NotificationViewModel(notificationHeaderCaption, subset,
                                             extendedRecipientsFlags,
                                             extendedFlags, _validator, _emailTester)
                       {
                           HelpTopic = helpTopic
                       };
        }

        /// <summary>
        /// The sender and recipients flags; each getter and setter pair reads and writes the given
        /// email-protection subset directly.
        /// </summary>
        private IEnumerable<ExtendedFlagViewModel> GetExtendedRecipientsFlags(IEmailProtectionNotificationSubset value)
        {
            return new[]
                       {
                           new ExtendedFlagViewModel(
                               () => value.SendEmailToSender,
                               newValue => value.SendEmailToSender = newValue,
                               _resourceProvider.GetString_Notification_Sender()),
                           new ExtendedFlagViewModel(
                               () => value.SendEmailToRecipients,
                               newValue => value.SendEmailToRecipients = newValue,
                               _resourceProvider.GetString_Notification_Recipients())
                       };
        }

        #endregion
    }
}
