// Stand-in for the MMC 3.0 SDK: what a view reports as selected in its result pane, with the
// actions pane entries and property sheet of that selection.
using System;

namespace Microsoft.ManagementConsole
{
    public sealed class SelectionData
    {
        private readonly View _view;
        private readonly ActionsPaneItemCollection _actionsPaneItems = new ActionsPaneItemCollection();
        private object _selectionObject;
        private bool _multiSelection;
        private Guid[] _nodeTypes = new Guid[0];
        private WritableSharedData _sharedData;

        internal SelectionData(View view)
        {
            _view = view;
        }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string HelpTopic { get; set; }

        public ActionsPaneItemCollection ActionsPaneItems
        {
            get { return _actionsPaneItems; }
        }

        public void Clear()
        {
            _selectionObject = null;
            _multiSelection = false;
            _nodeTypes = new Guid[0];
            _sharedData = null;
        }

        public void Update(object selectionObject, bool multiSelection, Guid[] nodeTypes, WritableSharedData sharedData)
        {
            _selectionObject = selectionObject;
            _multiSelection = multiSelection;
            _nodeTypes = nodeTypes;
            _sharedData = sharedData;
        }

        /// <summary>
        /// The pages of the selection's sheet are asked from the scope node of the selection's view.
        /// </summary>
        public bool ShowPropertySheet(string title, bool hideApplyButton)
        {
            if (_view.ScopeNode == null)
                throw new InvalidOperationException("The view is not shown for a scope node.");
            return PropertySheet.Show(title, _view.ScopeNode, hideApplyButton);
        }
    }
}
