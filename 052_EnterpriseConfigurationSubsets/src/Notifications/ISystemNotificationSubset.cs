/*
 * Extends the notification choices with update-issue and license-issue flags, both defaulting to
 * true.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
    public interface ISystemNotificationSubset : INotificationSubset
    {
        [DefaultPropertyValue(true)]
        bool NotifyAboutUpdateIssues { get; set; }

        [DefaultPropertyValue(true)]
        bool NotifyAboutLicenseIssues { get; set; }
    }
}
