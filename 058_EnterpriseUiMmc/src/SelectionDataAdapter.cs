/*
 * Wraps MMC's SelectionData behind IMmcSelectionData and passes each member straight through,
 * except Update, which converts its arguments to the form SelectionData.Update takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
    public sealed class SelectionDataAdapter : IMmcSelectionData
    {
        private readonly SelectionData _adaptedSelectionData;

        public SelectionDataAdapter(SelectionData adaptedSelectionData)
        {
            // Null is rejected here, so later calls can use the wrapped object directly.
            _adaptedSelectionData = Guard.GetNotNull(adaptedSelectionData, "adaptedSelectionData");
        }

        public void Clear()
        {
            _adaptedSelectionData.Clear();
        }

        public void Update(object selectionObject, SelectionMode selectionMode, IEnumerable<Guid> uniqueNodeTypes, WritableSharedData sharedData)
        {
            Guard.CheckNotNull(uniqueNodeTypes, "uniqueNodeTypes");

            // Only SelectionMode.Multi maps to true, and any other mode becomes false.
            // uniqueNodeTypes must be non-null and is copied into an array, so a lazy sequence is
            // enumerated at this point.
            _adaptedSelectionData.Update(selectionObject, selectionMode == SelectionMode.Multi, uniqueNodeTypes.ToArray(), sharedData);
        }

        public string DisplayName
        {
            get { return _adaptedSelectionData.DisplayName; }
            set { _adaptedSelectionData.DisplayName = value; }
        }

        public string Description
        {
            get { return _adaptedSelectionData.Description; }
            set { _adaptedSelectionData.Description = value; }
        }

        public string HelpTopic
        {
            get { return _adaptedSelectionData.HelpTopic; }
            set { _adaptedSelectionData.HelpTopic = value; }
        }

        public ActionsPaneItemCollection ActionsPaneItems
        {
            get { return _adaptedSelectionData.ActionsPaneItems; }
        }
    }
}
