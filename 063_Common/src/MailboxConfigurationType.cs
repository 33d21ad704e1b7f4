namespace Common
{
    /// <summary>
    /// How the Exchange mailbox role of this server is deployed. The callers name the same three
    /// deployments in two ways; the aliases join them.
    /// </summary>
    public enum MailboxConfigurationType
    {
        StandAlone,
        WindowsClusteredConfiguration,
        DagConfiguration,

        Standalone = StandAlone,
        Virtual = WindowsClusteredConfiguration,
        DatabaseAvailabilityGroup = DagConfiguration,
        DataAvailabilityGroup = DagConfiguration,
    }
}
