namespace Common.ActiveDirectoryConfigurationStorage
{
    /// <summary>
    /// Events of the Active Directory configuration storage's logger. The service names the type
    /// only for ClrBugWalkaround; no member is logged by the parts in the tree.
    /// </summary>
    public enum ActiveDirectoryStorageLoggerEvents
    {
    }
}
