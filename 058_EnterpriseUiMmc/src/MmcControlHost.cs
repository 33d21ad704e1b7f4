/*
 * MMC form view that gets its result pane control from the scope node through IControlFactory,
 * docks it, and turns MMC lifecycle callbacks into plain events. Each lifecycle override raises
 * its events while holding the scope node's ConsoleShutdownLock. The scope node must implement
 * both IControlFactory and IScopeNodeServices. Each instance also listens to the static selection
 * relay from construction until shutdown.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;
using Microsoft.ManagementConsole;
using Action = System.Action;

namespace Enterprise.Ui.Mmc
{
    public sealed class MmcControlHost : FormView, IMmcControlHost
    {
        private readonly IMmcSelectionData _mmcSelectionData;
        /// <summary>
        /// Holds only this host's Refreshing handlers, which OnRefresh invokes, and starts as a
        /// do-nothing delegate so it can be called with no subscribers.
        /// </summary>
        private Action _refreshing = Actions.DoNothing;

        public MmcControlHost()
        {
            // Subscribes to a static event, so any selection request reaches every host that has not
            // shut down.
            GlobalScopeNodeSelectionManager.ScopeNodeSelectionRequested += SelectNode;

            // The same adapter backs both MmcSelectionData and SelectionData.
            _mmcSelectionData = new SelectionDataAdapter(base.SelectionData);
        }

        public IMmcSelectionData MmcSelectionData
        {
            get { return _mmcSelectionData; }
        }

        public event Action Showing = Actions.DoNothing;

        public event Action Hiding = Actions.DoNothing;

        public event EventHandler Creating = Actions.DoNothing<object, EventArgs>;

        public event Action Loading = Actions.DoNothing;

        public event EventHandler Destroying = Actions.DoNothing<object, EventArgs>;

        public event Action Saving = Actions.DoNothing;

        public ActionsPaneItemCollection ResultPaneActions
        {
            get { return ActionsPaneItems; }
        }

        public IMmcSelectionData SelectionData
        {
            get { return _mmcSelectionData; }
        }

        public void SelectNode(ScopeNode scopeNode)
        {
            SelectScopeNode(scopeNode);
        }

        /// <summary>
        /// Each handler is registered twice, here and on the scope node's Refreshing event, so it
        /// runs on this view's refresh and whenever the scope node raises its own event.
        /// </summary>
        public event Action Refreshing
        {
            add
            {
                _refreshing += value;
                ScopeNodeServices.Refreshing += value;
            }
            remove
            {
                _refreshing -= value;
                ScopeNodeServices.Refreshing -= value;
            }
        }

        protected override byte[] OnSaveCustomData(SyncStatus status)
        {
            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                Saving();
                // Saving handlers run first, and no view state is written into the returned data.
                return Constants.EmptyCustomData;
            }
        }

        protected override void OnShow()
        {
            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                Showing();
            }
        }

        protected override void OnHide()
        {
            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                Hiding();
            }
        }

        protected override void OnRefresh(AsyncStatus status)
        {
            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                base.OnRefresh(status);
                _refreshing();
            }
        }

        protected override void OnShutdown(SyncStatus status)
        {
            // Unsubscribes before anything else, so the static event stops referencing this host
            // even if a Destroying handler throws.
            GlobalScopeNodeSelectionManager.ScopeNodeSelectionRequested -= SelectNode;

            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                Destroying(this, EventArgs.Empty);
            }
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            Control control;
            using (ScopeNodeServices.ConsoleShutdownLock.Aquire())
            {
                Control.Dock = DockStyle.Fill;

                // Throws InvalidCastException if the scope node does not implement
                // IControlFactory.
                control = ((IControlFactory)ScopeNode).CreateControl(this);

                // Creating and Loading are raised after the control exists but before it is placed
                // in the view.
                Creating(this, EventArgs.Empty);
                Loading();

                SetResultPaneControl(control);
            }
        }

        private void SetResultPaneControl(Control resultPaneControl)
        {
            // Layout is suspended so that docking and adding the child cause a single layout pass
            // at ResumeLayout.
            Control.SuspendLayout();

            Control.Dock = DockStyle.Fill;
            resultPaneControl.Dock = DockStyle.Fill;

            Control.Controls.Add(resultPaneControl);

            Control.ResumeLayout();
        }

        private IScopeNodeServices ScopeNodeServices
        {
            get
            {
                var scopeNodeServices = ScopeNode as IScopeNodeServices;
                // Checked on each access, so Refreshing add/remove and each lifecycle override
                // throw InvalidOperationException when the scope node lacks IScopeNodeServices.
                return Guard.GetNotNull(scopeNodeServices, () => new InvalidOperationException("ScopeNode doesn't provide interface IScopeNodeServices."));
            }
        }

        #region IMmcControlHost Member

        bool IMmcControlHost.IsModified
        {
            get { return IsModified; }
            set { IsModified = value; }
        }

        #endregion
    }
}
