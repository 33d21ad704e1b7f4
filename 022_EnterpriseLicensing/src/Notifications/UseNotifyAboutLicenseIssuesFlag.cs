namespace Enterprise.Licensing.Notifications
{
    /// <summary>
    /// Yes is declared first and so is the default value zero; an unset field of this type means
    /// Yes.
    /// </summary>
    public enum UseNotifyAboutLicenseIssuesFlag
    {
        Yes,

        No,

        // The names 043's notifier uses: with Yes the administrator's NotifyAboutLicenseIssues
        // setting decides, with No the notice is sent regardless.
        WithoutMessage = Yes,

        WithMessage = No
    }
}
