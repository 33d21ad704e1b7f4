using ClusterAwareness.Dag;

namespace Common
{
    /// <summary>
    /// The Exchange server the product runs on: its installed roles, its names and how its
    /// mailbox role is deployed.
    /// </summary>
    public interface IExchangeServerEnvironment
    {
        bool IsMailboxRoleExist { get; }

        bool IsHubTransportRoleExist { get; }

        bool IsEdgeTransportRoleExist { get; }

        /// <summary>The fully qualified name of this machine.</summary>
        string CanonicalServerHostName { get; }

        /// <summary>The name the server is known under: the machine name, or the virtual server's name on a Windows cluster.</summary>
        string ServerHostName { get; }

        string VirtualServerName { get; }

        DagClusterInformation DagClusterInformation { get; }

        MailboxConfigurationType MailboxConfigurationType { get; }
    }
}
