/*
 * Copies the servers listed in the assigned root pane subset into the connection manager, then
 * mirrors later connection additions and removals back into the subset's server list and raises
 * Modified after each one. The _loading flag is set for the whole subset assignment, so
 * connections opened from the subset are not written back to it and do not raise Modified.
 * ServerConnectionManager must be assigned before RootPaneSubset, because the subset setter reads
 * it.
 */
namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Linq;
    using Enterprise.Ui.Mmc.ConnectionManagement;
    using Enterprise.Common;
    using Enterprise.Configuration.Subsets.Subsets;

    using Ea = Enterprise.Common.Actions;

    /// <summary>
    /// Keeps the servers stored in the root pane settings in sync with the server connections.
    /// </summary>
    public sealed class RootNodeViewModel
    {
        private bool _loading;

        /// <summary>
        /// Gets or sets the root pane subset.
        /// </summary>
        /// <value>
        /// The root pane subset.
        /// </value>
        public IRootPaneSubset RootPaneSubset
        {
            get
            {
                return _paneSubset;
            }

            set
            {
                _loading = true;

                _paneSubset = value;

                foreach (var server in RootPaneSubset.Servers)
                {
                    string currServerName = server;
                    // A server is skipped when its name exactly matches an already connected
                    // server, using ordinal, case-sensitive string equality.
                    if (!ServerConnectionManager.ConnectedServers.Any(str => str == currServerName))
                    {
                        ServerConnectionManager.AddConnection(server);
                    }
                }

                _loading = false;
            }
        }

        public IServerConnectionManager ServerConnectionManager
        {
            private get
            {
                return _serverConnectionManager;
            }

            set
            {
                _serverConnectionManager = value;
                _serverConnectionManager.ConnectionAdded += param =>
                    {
                        if (_loading)
                            return;

                        _paneSubset.Servers.Add(param);
                        Modified();
                    };

                _serverConnectionManager.ConnectionRemoved += param =>
                {
                    if (_loading)
                        return;

                    _paneSubset.Servers.Remove(param);
                    Modified();
                };
            }
        }

        /// <summary>
        /// Starts as a no-op delegate, so the handlers can invoke Modified without checking for
        /// null.
        /// </summary>
        public event Action Modified = Ea.DoNothing;

        private Enterprise.Ui.Mmc.ConnectionManagement.IServerConnectionManager _serverConnectionManager;

        private IRootPaneSubset _paneSubset;
    }
}
