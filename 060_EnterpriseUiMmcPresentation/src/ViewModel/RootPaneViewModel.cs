namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using Actions;
    using Commands;
    using Enterprise.Common;
    using Enterprise.Common.Collections;
    using Enterprise.Common.Localizing;
    using Enterprise.Ui.Mmc.ConnectionManagement;
    using HelpPresenting;
    using Microsoft.ManagementConsole;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Persistence.EventHandlers;
    using UtilityCommands;

    /// <summary>
    /// Provides the list of connected servers and the actions pane of the root pane.
    /// </summary>
    public sealed class RootPaneViewModel : ViewModelBase, IDisposable
    {
        private readonly IHelpPresenter _helpPresenter;
        private readonly IResourceProvider _resourceProvider;
        private readonly MmcActionsPane _selectedObjectActionPaneBinder = new MmcActionsPane();

        private readonly ObservableCollection<MmcActionsPaneItem> _noSelectionPane =
            new ObservableCollection<MmcActionsPaneItem>();

        private readonly ObservableCollection<MmcActionsPaneItem> _serverSelectedPane =
            new ObservableCollection<MmcActionsPaneItem>();

        private Enterprise.Ui.Mmc.ConnectionManagement.IServerConnectionManager _serverConnectionManager;

        private MmcAction _removeServerAction;

        private IMmcControlHost _mmcControlHost;

        private ICommand _selectedServerChangedCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="RootPaneViewModel"/> class.
        /// </summary>
        /// <param name="helpPresenter">The help presenter.</param>
        /// <param name="resourceProvider">The resource provider.</param>
        public RootPaneViewModel(IHelpPresenter helpPresenter, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(helpPresenter, resourceProvider);

            _helpPresenter = helpPresenter;
            _resourceProvider = resourceProvider;
            Servers = new ObservableCollection<ServerViewModel>();
            AddServerCommand = new CommandSkeleton(() => AddServer());
        }

        /// <summary>
        /// Gets or sets the current server.
        /// </summary>
        /// <value>
        /// The current server.
        /// </value>
        public ServerViewModel CurrentServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the version info.
        /// </summary>
        /// <value>
        /// The version info.
        /// </value>
        public string VersionInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the server connection manager.
        /// </summary>
        /// <value>
        /// The server connection manager.
        /// </value>
        public IServerConnectionManager ServerConnectionManager
        {
            private get
            {
                return _serverConnectionManager;
            }

            set
            {
                _serverConnectionManager = value;

                // The list is rebuilt from the manager's current connections, and the add-button
                // entry is appended last. AddServer(string) depends on that entry staying at the
                // end.
                Servers.Clear();
                Servers.AddRange(ServerConnectionManager.ConnectedServers.Select<string, ServerViewModel>(CreateServerViewModel));

                // the add button is always the last item
                Servers.Add(new AddButtonServerViewModel(AddServerCommand));

                // These handlers are attached on every set but removed only once in Dispose, and
                // only from the last manager.
                _serverConnectionManager.ConnectionAdded += AddServer;
                _serverConnectionManager.ConnectionRemoved += RemoveServer;
            }
        }

        /// <summary>
        /// The server node container is necessary for creating proper view models.
        /// </summary>
        public IServerNodeContainer ServerNodeContainer
        {
            private get;
            set;
        }

        /// <summary>
        /// Sets the MMC control host.
        /// </summary>
        /// <value>
        /// The MMC control host.
        /// </value>
        public IMmcControlHost MmcControlHost
        {
            set
            {
                _mmcControlHost = value;
                // MmcControlHost must be set before SelectedServerChangedCommand runs and before
                // any server is selected. Both use _mmcControlHost without a null check.
                _selectedObjectActionPaneBinder.View = _mmcControlHost.SelectionData.ActionsPaneItems;
            }
        }

        /// <summary>
        /// Gets or sets the events handling unit
        /// </summary>
        /// <value>
        /// The events.
        /// </value>
        public PersistenceEvents Events { get; set; }

        /// <summary>
        /// Gets the list of servers.
        /// </summary>
        /// <value>
        /// The servers.
        /// </value>
        public ObservableCollection<ServerViewModel> Servers
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the remove server action.
        /// </summary>
        /// <value>
        /// The remove server action.
        /// </value>
        public MmcAction RemoveServerAction
        {
            private get
            {
                return _removeServerAction;
            }

            set
            {
                _removeServerAction = value;
                // Each set appends another item to the pane, so setting this property twice lists
                // the action twice.
                _serverSelectedPane.Add(RemoveServerAction);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [add server button is enabled].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [add server button is enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabledAddServerCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the add server command.
        /// </summary>
        /// <value>
        /// The add server command.
        /// </value>
        public ICommand AddServerCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the selected server changed command.
        /// </summary>
        /// <value>
        /// The selected server changed command.
        /// </value>
        public ICommand SelectedServerChangedCommand
        {
            get
            {
                // The command is created lazily once and reused on later reads, so bindings always
                // get the same instance.
                return _selectedServerChangedCommand ??
                       (_selectedServerChangedCommand = new CommandSkeleton(() => SelectedServersChanged()));
            }
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            if (_serverConnectionManager != null)
            {
                ServerConnectionManager.ConnectionAdded -= AddServer;
                ServerConnectionManager.ConnectionRemoved -= RemoveServer;
            }
        }

        #endregion

        private void AddServer(string serverName)
        {
            // add item on first but one position, because the 'Add' item
            // is always the last in the list
            Servers.Insert(Servers.Count - 1, CreateServerViewModel(serverName));
        }

        private void RemoveServer(string serverName)
        {
            // First throws if no connected server has that name. A removal event must therefore
            // match a server already in the list.
            Servers.Remove(Servers.OfType<ConnectedServerViewModel>()
                                  .First(serverViewModel => serverViewModel.ServerName == serverName));
        }

        private ServerViewModel CreateServerViewModel(string serverName)
        {
            // this command is responsible for removing server from connection manager
            // after it is removed, the removed handler will trigger and remove this
            // view model from the servers list
            ICommand removeCommand = RemoveServerCommandFactory.CreateRemoveServerCommand(ServerConnectionManager,
                                                                                          serverName);

            var serverViewModel = new ConnectedServerViewModel(serverName, removeCommand, _helpPresenter,
                                                               _resourceProvider);

            // The node is looked up when the item is selected, so ServerNodeContainer only has to
            // be set by then.
            serverViewModel.Selected += () => _mmcControlHost.SelectNode(ServerNodeContainer.GetServerNode(serverName));

            return serverViewModel;
        }

        private void AddServer()
        {
            ServerConnectionManager.CreateConnection();
        }

        private void SelectedServersChanged()
        {
            // When nothing is selected, or the add button is selected, the pane shows the
            // no-selection items and the MMC selection data is cleared.
            if (CurrentServer == null || (CurrentServer is AddButtonServerViewModel))
            {
                _selectedObjectActionPaneBinder.ViewModel = _noSelectionPane;
                _mmcControlHost.SelectionData.Clear();

                return;
            }

            // A fresh remove command is bound to the selected server on every selection change.
            // The text uses its ToString() result as the server name.
            RemoveServerAction.Command =
                RemoveServerCommandFactory.CreateRemoveServerCommand(ServerConnectionManager, CurrentServer.ToString());
            _selectedObjectActionPaneBinder.ViewModel = _serverSelectedPane;

            _mmcControlHost.SelectionData.DisplayName = EnterpriseResourcesStringsResourceProviderHelper.GetString_RootPane_ServerOnHost(_resourceProvider) + " " +
                                                        RemoveServerAction.Tag;

            _mmcControlHost.SelectionData.Description = string.Format(
                EnterpriseResourcesStringsResourceProviderHelper.GetString_RootPane_ServerOnHostDetailed(_resourceProvider),
                EnterpriseResourcesBrandResourceProviderHelper.GetString_Common_ProductName(_resourceProvider),
                CurrentServer) + " " + RemoveServerAction.Tag;
            _mmcControlHost.SelectionData.Update(RemoveServerAction.Tag, SelectionMode.Node, new Guid[] {}, null);
        }

        /// <summary>
        /// Handles the persistence manager's modified event by setting <see cref="PersistenceEvents.IsModified"/> to <see langword="true"/>.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnModified(object sender, EventArgs args)
        {
            if (this.Events != null)
            {
                this.Events.IsModified = true;
            }
        }
    }
}
