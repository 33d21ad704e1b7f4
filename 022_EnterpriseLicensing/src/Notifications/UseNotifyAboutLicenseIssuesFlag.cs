namespace Enterprise.Licensing.Notifications
{
    /// <summary>
    /// Yes is declared first and so is the default value zero; an unset field of this type means
    /// Yes.
    /// </summary>
    public enum UseNotifyAboutLicenseIssuesFlag
    {
        Yes,

        No
    }
}
