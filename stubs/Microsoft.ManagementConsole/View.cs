// Stand-in for the MMC 3.0 SDK: a view of a scope node's result pane, with its selection and its
// actions pane entries.
namespace Microsoft.ManagementConsole
{
    public abstract class View
    {
        private readonly ActionsPaneItemCollection _actionsPaneItems = new ActionsPaneItemCollection();
        private readonly SelectionData _selectionData;

        protected View()
        {
            _selectionData = new SelectionData(this);
        }

        public ScopeNode ScopeNode { get; internal set; }

        public SelectionData SelectionData
        {
            get { return _selectionData; }
        }

        public ActionsPaneItemCollection ActionsPaneItems
        {
            get { return _actionsPaneItems; }
        }

        public bool IsModified { get; set; }

        /// <summary>
        /// Makes the console select the node in its tree, which shows that node's view.
        /// </summary>
        public void SelectScopeNode(ScopeNode scopeNode)
        {
            var snapIn = scopeNode.SnapIn;
            if (snapIn == null)
                throw new System.InvalidOperationException("The scope node is not in the console tree.");
            snapIn.Console.SelectedScopeNode = scopeNode;
        }

        protected virtual void OnInitialize(AsyncStatus status)
        {
        }

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        protected virtual void OnRefresh(AsyncStatus status)
        {
        }

        protected virtual void OnShutdown(SyncStatus status)
        {
        }

        protected virtual byte[] OnSaveCustomData(SyncStatus status)
        {
            return null;
        }
    }
}
