/*
 * Notification choices: event-log reporting defaults to true, and the additional addresses are
 * held as one unvalidated string.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
    public interface INotificationSubset
    {
        [DefaultPropertyValue(true)]
        bool ReportToEventLog { get; set; }

        bool SendEmailToAdministrator { get; set; }

        bool SendEmailToAdditionalAddresses { get; set; }

        string AdditionalAddresses { get; set; }
    }
}
