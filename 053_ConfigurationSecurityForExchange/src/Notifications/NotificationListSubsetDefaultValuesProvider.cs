/*
 * Fills a freshly created notification list subset with default values. The three e-mail
 * protection notification subsets all get the same settings from one shared helper, and system
 * notifications get their own.
 */
namespace Configuration.SecurityForExchange.Notifications
{
    using Enterprise.Common;
    using Enterprise.Configuration.DefaultValues;

    /// <summary>
    /// Build the NotificationListSubset with default values
    /// </summary>
    public sealed class NotificationListSubsetDefaultValuesProvider : SubsetBuilderBase<INotificationListSubset>
    {
        /// <inheritdoc />
        protected override INotificationListSubset BuildCode(INotificationListSubset blankInstance)
        {
            // Checked first, because every later step reads child subsets through this instance.
            Guard.CheckNotNull(blankInstance, "blankInstance");

            // The infected, protected and corrupted object notifications share one default: e-mail
            // delivery is off and only event log reporting is on.
            SetDefaultValuesForEmailProtectionNotification(blankInstance.InfectedObjectNotificationSubset);
            SetDefaultValuesForEmailProtectionNotification(blankInstance.ProtectedObjectNotificationSubset);
            SetDefaultValuesForEmailProtectionNotification(blankInstance.CorruptedObjectNotificationSubset);

            // For system notifications, license and update issues are reported to the
            // administrator by e-mail and to the event log. Extra addresses stay off.
            blankInstance.SystemNotificationSubset.NotifyAboutLicenseIssues = true;
            blankInstance.SystemNotificationSubset.NotifyAboutUpdateIssues = true;
            blankInstance.SystemNotificationSubset.SendEmailToAdministrator = true;
            blankInstance.SystemNotificationSubset.SendEmailToAdditionalAddresses = false;
            blankInstance.SystemNotificationSubset.ReportToEventLog = true;

            return blankInstance;
        }

        /// <summary>
        /// The caller must pass a non-null subset, since the helper does not check it.
        /// </summary>
        private static void SetDefaultValuesForEmailProtectionNotification(IEmailProtectionNotificationSubset subset)
        {
            subset.SendEmailToAdministrator = false;
            subset.SendEmailToRecipients = false;
            subset.SendEmailToSender = false;
            subset.SendEmailToAdditionalAddresses = false;
            subset.ReportToEventLog = true;
        }
    }
}
