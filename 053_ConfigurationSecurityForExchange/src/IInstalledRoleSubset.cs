namespace Configuration.SecurityForExchange
{
    using Enterprise.Configuration.Storage;

    /// <summary>
    /// Describes the roles installed on the local server.
    /// </summary>
    [ExplicitlyStored]
    public interface IInstalledRoleSubset
    {
        /// <summary>
        /// Whether the Hub role is installed.
        /// </summary>
        bool IsHub { get; set; }

        /// <summary>
        /// Whether the Edge role is installed.
        /// </summary>
        bool IsEdge { get; set; }

        /// <summary>
        /// Whether the Mailbox role is installed.
        /// </summary>
        bool IsMailbox { get; set; }
    }
}
