/*
 * Reports the local Exchange server's roles, names and mailbox deployment. Roles come from whether
 * a registry key exists, the canonical name from the machine's IP properties, and the rest from
 * the injected server context's Info. No value is cached, so each get reads its source again. With
 * DAG information fixed at NoDag, MailboxConfigurationType is only StandAlone or
 * WindowsClusteredConfiguration.
 */
using System.Net.NetworkInformation;
using ClusterAwareness.Dag;
using ClusterAwareness.Interfaces;
using Enterprise.Common;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// The Exchange server the service runs on: the roles Exchange setup installed (its role keys in
    /// the registry), this machine's names, and the server's cluster state as the server context
    /// reports it.
    /// </summary>
    public sealed class ExchangeServerEnvironment : IExchangeServerEnvironment
    {
        /// <summary>
        /// Role names are appended right after the trailing backslash, so each role key sits
        /// directly under the v14 setup key.
        /// </summary>
        private const string ExchangeSetupKey = @"SOFTWARE\Microsoft\ExchangeServer\v14\";
        private readonly IExchangeServerContext _serverContext;

        public ExchangeServerEnvironment(IExchangeServerContext serverContext)
        {
            _serverContext = Guard.GetNotNull(serverContext, "serverContext");
        }

        public bool IsMailboxRoleExist
        {
            get { return IsRoleInstalled("MailboxRole"); }
        }

        public bool IsHubTransportRoleExist
        {
            get { return IsRoleInstalled("HubTransportRole"); }
        }

        public bool IsEdgeTransportRoleExist
        {
            get { return IsRoleInstalled("EdgeTransportRole"); }
        }

        public string CanonicalServerHostName
        {
            get
            {
                var properties = IPGlobalProperties.GetIPGlobalProperties();
                // Example: host mail01 in domain corp.local gives mail01.corp.local; with no
                // domain the result is just mail01.
                return string.IsNullOrEmpty(properties.DomainName) ? properties.HostName : properties.HostName + "." + properties.DomainName;
            }
        }

        public string ServerHostName
        {
            get { return _serverContext.Info.ExchangeServerName; }
        }

        public string VirtualServerName
        {
            // Empty, not null, when the server is not clustered.
            get { return IsClustered ? _serverContext.Info.ExchangeServerName : string.Empty; }
        }

        /// <summary>
        /// DAG membership is not among what the server context reports.
        /// </summary>
        public DagClusterInformation DagClusterInformation
        {
            get { return DagClusterInformation.NoDag; }
        }

        public MailboxConfigurationType MailboxConfigurationType
        {
            get { return IsClustered ? MailboxConfigurationType.WindowsClusteredConfiguration : MailboxConfigurationType.StandAlone; }
        }

        private bool IsClustered
        {
            // Any status other than NotClustered counts as clustered.
            get { return _serverContext.Info.Status != ServerStatus.NotClustered; }
        }

        private static bool IsRoleInstalled(string roleName)
        {
            // OpenSubKey returns null for a missing key, so the key's existence alone decides; no
            // value is read, and the handle is disposed before returning.
            using (var roleKey = Registry.LocalMachine.OpenSubKey(ExchangeSetupKey + roleName))
            {
                return roleKey != null;
            }
        }
    }
}
