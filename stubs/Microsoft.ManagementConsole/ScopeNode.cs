// Stand-in for the MMC 3.0 SDK: a node of the console tree, with its child nodes, its views and its
// property sheet.
namespace Microsoft.ManagementConsole
{
    public abstract class ScopeNode
    {
        private readonly ScopeNodeCollection _children;
        private readonly ViewDescriptionCollection _viewDescriptions = new ViewDescriptionCollection();

        protected ScopeNode()
            : this(false)
        {
        }

        protected ScopeNode(bool hideExpandIcon)
        {
            HideExpandIcon = hideExpandIcon;
            _children = new ScopeNodeCollection(this);
        }

        public ScopeNodeCollection Children
        {
            get { return _children; }
        }

        public ViewDescriptionCollection ViewDescriptions
        {
            get { return _viewDescriptions; }
        }

        public string DisplayName { get; set; }

        public string HelpTopic { get; set; }

        internal bool HideExpandIcon { get; private set; }

        internal ScopeNode Parent { get; set; }

        /// <summary>
        /// The snap-in whose tree holds this node: the one whose root it is, or its parent's.
        /// </summary>
        internal SnapIn SnapIn
        {
            get { return Parent != null ? Parent.SnapIn : RootOf; }
        }

        internal SnapIn RootOf { get; set; }

        /// <summary>
        /// Asks the node for its pages and shows them in a sheet; false when it gave none, so no
        /// sheet was shown.
        /// </summary>
        public bool ShowPropertySheet(string title, bool hideApplyButton)
        {
            return PropertySheet.Show(title, this, hideApplyButton);
        }

        protected virtual void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
        }

        protected virtual void OnRefresh(AsyncStatus status)
        {
        }

        internal void AddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            OnAddPropertyPages(propertyPageCollection);
        }
    }
}
