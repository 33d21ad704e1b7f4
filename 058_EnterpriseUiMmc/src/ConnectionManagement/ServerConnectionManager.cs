/*
 * Keeps server connections as child scope nodes under one MMC root node and raises events as
 * connections are requested, added or removed. CreateConnection gets a name from
 * ServerNameAcquirer, rejects names already present, and lets ConnectionCreating handlers cancel.
 * It then calls AddConnection, which builds the node through the abstract CreateServerScopeNode
 * and appends it. RemoveConnection asks RemoveServerConfirmationRequester first and drops the node
 * only inside the confirmation callback. RootNode, ServerNameAcquirer and
 * RemoveServerConfirmationRequester must be set before use, or their getters throw
 * InvalidOperationException.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.InputServices;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.ConnectionManagement
{
    public abstract class ServerConnectionManager : IServerConnectionManager, IServerNodeContainer
    {
        private ScopeNode _rootNode;
        private IServerNameAcquirer _serverNameAcquirer;
        private IConfirmationRequester _removeServerConfirmationRequester;

        protected ServerConnectionManager(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { resourceProvider });
            ResourceProvider = resourceProvider;
        }

        public ScopeNode RootNode
        {
            // Throws rather than returning null, so any use of the root before it is assigned
            // fails with a clear message.
            get { return Guard.GetNotNull(_rootNode, () => new InvalidOperationException("RootNode must be set")); }
            set { _rootNode = Guard.GetNotNull(value, "value"); }
        }

        public IConfirmationRequester RemoveServerConfirmationRequester
        {
            get { return Guard.GetNotNull(_removeServerConfirmationRequester, () => new InvalidOperationException("RemoveServerConfirmationRequester not set")); }
            set { _removeServerConfirmationRequester = value; }
        }

        public IServerNameAcquirer ServerNameAcquirer
        {
            get { return Guard.GetNotNull(_serverNameAcquirer, () => new InvalidOperationException("ServerNameAcquirer must be set")); }
            set { _serverNameAcquirer = Guard.GetNotNull(value, "value"); }
        }

        /// <summary>
        /// Each event starts with a do-nothing handler, so the On methods raise them without a null
        /// check.
        /// </summary>
        public event Action<string> DuplicateConnectionCreating = Actions.DoNothing;

        public event Action<string> ConnectionAdded = Actions.DoNothing;

        public event EventHandler<ConnectionAddingEventArgs> ConnectionCreating = Actions.DoNothing<object, ConnectionAddingEventArgs>;

        public event Action<string> ConnectionRemoved = Actions.DoNothing;

        public System.Collections.Generic.IEnumerable<string> ConnectedServers
        {
            // Copies the names into a list, so the result does not change when nodes are later
            // added or removed.
            get { return RootNode.Children.Cast<ScopeNode>().Select(GetServerName).ToList(); }
        }

        protected IResourceProvider ResourceProvider { get; private set; }

        public ScopeNode GetServerNode(string serverName)
        {
            return Guard.GetNotNull(FindFirst(serverName), () => new InvalidOperationException("server node not present"));
        }

        public void CreateConnection()
        {
            ServerNameAcquirer.AcquireServerName(serverName =>
            {
                // Names are compared ignoring case, so entering "SRV1" when "srv1" exists raises
                // DuplicateConnectionCreating and adds nothing.
                if (FindFirst(serverName) != null)
                {
                    OnDuplicateConnectionCreating(serverName);
                    return;
                }

                if (!OnConnectionCreating(serverName)) return;

                AddConnection(serverName);
            });
        }

        /// <summary>
        /// Has no duplicate check of its own, unlike CreateConnection, and raises ConnectionAdded
        /// only after the node is in the tree.
        /// </summary>
        public void AddConnection(string serverName)
        {
            var serverScopeNode = CreateServerScopeNode(serverName);

            RootNode.Children.Add(serverScopeNode);

            OnConnectionAdded(serverName);
        }

        public void RemoveConnection(string serverName)
        {
            RemoveServerConfirmationRequester.RequestConfirmation(
                string.Format(ResourceProvider.GetString_Server_DeletionConfirmation(), serverName),
                () =>
                {
                    // Runs only if the requester invokes this callback, and the node is looked up
                    // again at confirmation time.
                    ScopeNode scopeNode = FindFirst(serverName);

                    RootNode.Children.Remove(scopeNode);

                    OnConnectionRemoved(serverName);
                },
                ConfirmationDefaultMessageBoxButton.Yes);
        }

        protected virtual string GetServerName(ScopeNode scopeNode)
        {
            return scopeNode.DisplayName;
        }

        public abstract ScopeNode CreateServerScopeNode(string serverName);

        protected virtual void OnDuplicateConnectionCreating(string serverName)
        {
            DuplicateConnectionCreating(serverName);
        }

        protected virtual void OnConnectionAdded(string serverName)
        {
            ConnectionAdded(serverName);
        }

        protected virtual void OnConnectionRemoved(string serverName)
        {
            ConnectionRemoved(serverName);
        }

        /// <summary>
        /// Returns true unless a handler set Cancel, so with only the default handler the add goes
        /// ahead.
        /// </summary>
        protected virtual bool OnConnectionCreating(string serverName)
        {
            var ea = new ConnectionAddingEventArgs(serverName);
            ConnectionCreating(this, ea);
            return !ea.Cancel;
        }

        /// <summary>
        /// Returns null when no child matches, and SingleOrDefault throws InvalidOperationException
        /// if two children share a name under case-insensitive comparison.
        /// </summary>
        private ScopeNode FindFirst(string serverName)
        {
            return RootNode.Children.Cast<ScopeNode>().SingleOrDefault(item => String.Equals(GetServerName(item), serverName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
