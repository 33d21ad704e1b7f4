/*
 * Sends licensing-issue notifications through a notifier that is built anew on each call. Notify
 * checks the flag first: WithMessage always forwards, while WithoutMessage forwards only when the
 * system notification settings enable license-issue notices. The built notifier gets those system
 * settings, an empty list and the administrator address from the email settings.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Licensing.Notifications;
using Enterprise.Notifications;
using Enterprise.Notifications.Notifiers;

namespace Licensing.Notifications
{
  public sealed class LicensingNotifier : INotifier
  {
    private readonly NotifierFactory _notifierFactory;
    private readonly ISystemNotificationSubset _systemNotificationSettings;
    private readonly IEmailSendingSettingsSubset _emailSendingSettings;
    private readonly UseNotifyAboutLicenseIssuesFlag _useLicenseIssuesFlag;

    public LicensingNotifier(NotifierFactory notifierFactory, ISystemNotificationSubset systemNotificationSettings
      , IEmailSendingSettingsSubset emailSendingSettings
    , UseNotifyAboutLicenseIssuesFlag useLicenseIssuesFlag)
    {
      _useLicenseIssuesFlag = useLicenseIssuesFlag;
      _notifierFactory = Guard.GetNotNull(notifierFactory, "notifierFactory");
      _systemNotificationSettings = Guard.GetNotNull(systemNotificationSettings, "systemNotificationSettings");
      _emailSendingSettings = Guard.GetNotNull(emailSendingSettings, "emailSendingSettings");
    }

    #region INotifier Members

    public void Notify(IEntityValueProvider entityValueProvider)
    {
      Guard.CheckNotNull(entityValueProvider, "entityValueProvider");
      // Any other flag value sends nothing, and so does WithoutMessage when
      // NotifyAboutLicenseIssues is false.
      if (( _useLicenseIssuesFlag == UseNotifyAboutLicenseIssuesFlag.WithoutMessage && _systemNotificationSettings.NotifyAboutLicenseIssues )
              || ( _useLicenseIssuesFlag == UseNotifyAboutLicenseIssuesFlag.WithMessage ))
      {
           GetNotifier().Notify(entityValueProvider);
      }
    }
    #endregion

    /// <summary>
    /// The administrator address is read at each notification, so later changes to the email
    /// settings take effect on the next call.
    /// </summary>
    private INotifier GetNotifier()
    {
      return _notifierFactory.CreateNotifier(_systemNotificationSettings, new System.Collections.Generic.List<string>(),
                                             _emailSendingSettings.AdministratorEmailAddress);
    }
  }
}
