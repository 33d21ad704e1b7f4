using System;
using System.Security.Principal;
using ClusterAwareness.Interfaces;
using ClusterAwareness.Dag;
using ClusterAwareness.Win32Imports;
using Enterprise.Common;


namespace ClusterAwareness
{
    /// <summary>
    /// Provides information about the current Exchange server.
    /// </summary>
    public class ExchangeServerContext : IExchangeServerContext
    {
        /// <summary>
        /// Provides information about the DAG we are a part of.
        /// </summary>
        private readonly IDagClusterWatcher _dagClusterWatcher;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dagClusterWatcher">Provides information about the DAG we are a part of.</param>
        public ExchangeServerContext(IDagClusterWatcher dagClusterWatcher)
        {
            AdvancedGuard.CheckValuesNotNull(new { dagClusterWatcher });

            _dagClusterWatcher = dagClusterWatcher;
        }

        #region IExchangeServerContext

        /// <summary>
        /// Gets information about the current Exchange server and the type of cluster (if any) it is attached to.
        /// </summary>
        public ExchangeServerInfo Info
        {
            get
            {
                // A DAG member always reports its own machine name as Active.
                if (_dagClusterWatcher.ClusterInformation.IsPresent)
                {
                    return new ExchangeServerInfo(Environment.MachineName, ServerStatus.Active);
                }

                String serverName = VirtualServerWatcher.ActiveServerName;

                // An empty virtual server name means no active virtual server. It is then
                // Passive on a cluster node, or NotClustered otherwise.
                ServerStatus status = serverName == string.Empty ?
                    Node.IsClustered ? ServerStatus.Passive : ServerStatus.NotClustered
                    : ServerStatus.Active;

                // Falls back to the machine name so that ExchangeServerInfo never receives null.
                if (status == ServerStatus.NotClustered || String.IsNullOrEmpty(serverName))
                {
                    serverName = Environment.MachineName;
                }
                return new ExchangeServerInfo(serverName, status);
            }
        }       
        #endregion
    }
}
