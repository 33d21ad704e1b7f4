/*
 * Holds the server's names, its mailbox deployment kind and a ProductComponentState for mailbox
 * antivirus, transport antivirus and antispam. It has no logic, and its constructor stores each
 * argument unchanged.
 */
namespace Common.Dashboard
{
    /// <summary>
    /// Where the product runs and the state of each of its protection components.
    /// </summary>
    public class ProductDeploymentDetails
    {
        /// <summary>
        /// Leaves the names null, MailboxConfigurationType at StandAlone and each component state
        /// at NotInstallable, which are the zero values of those enums.
        /// </summary>
        public ProductDeploymentDetails()
        {
        }

        public ProductDeploymentDetails(string canonicalServerHostName, string virtualServerName, string dagClusterName, MailboxConfigurationType mailboxConfigurationType,
                                        ProductComponentState mailboxAntivirusState, ProductComponentState transportAntivirusState, ProductComponentState antispamState)
        {
            CanonicalServerHostName = canonicalServerHostName;
            VirtualServerName = virtualServerName;
            DagClusterName = dagClusterName;
            MailboxConfigurationType = mailboxConfigurationType;
            MailboxAntivirusState = mailboxAntivirusState;
            TransportAntivirusState = transportAntivirusState;
            AntispamState = antispamState;
        }

        public string CanonicalServerHostName { get; set; }

        /// <summary>
        /// ExchangeServerEnvironment.VirtualServerName yields an empty string for a server that is
        /// not clustered; nothing here checks the value.
        /// </summary>
        public string VirtualServerName { get; set; }

        public string DagClusterName { get; set; }

        public MailboxConfigurationType MailboxConfigurationType { get; set; }

        /// <summary>
        /// Because ProductComponentState has aliases, Enabled compares equal to
        /// InstalledAndTurnedOn, and Unavailable or NotSupported compare equal to NotInstallable.
        /// </summary>
        public ProductComponentState MailboxAntivirusState { get; set; }

        public ProductComponentState TransportAntivirusState { get; set; }

        public ProductComponentState AntispamState { get; set; }
    }
}
