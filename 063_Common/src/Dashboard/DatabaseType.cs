namespace Common.Dashboard
{
    /// <summary>
    /// The databases whose updates the dashboard reports.
    /// </summary>
    public enum DatabaseType
    {
        AntivirusUpdates,
        AntispamUpdates,
    }
}
