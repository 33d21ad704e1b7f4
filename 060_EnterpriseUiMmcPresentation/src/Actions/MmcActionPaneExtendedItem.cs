using Enterprise.Common;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    /// <summary>
    /// Exposes the common display properties of a wrapped extended item; the wrapper and the
    /// console item always share one instance.
    /// </summary>
    public abstract class MmcActionPaneExtendedItem : MmcActionsPaneItem
    {
        /// <summary>
        /// The wrapped item must not be null; every property below reads and writes straight
        /// through to it.
        /// </summary>
        protected MmcActionPaneExtendedItem(ActionsPaneExtendedItem wrapped)
        {
            AdvancedGuard.CheckValuesNotNull(new { wrapped });
            WrappedExtendedItem = wrapped;
        }

        /// <summary>
        /// Description of the command as shown when the cursor hovers over its visual representation
        /// </summary>
        public string Description
        {
            get { return WrappedExtendedItem.Description; }
            set { WrappedExtendedItem.Description = value; }
        }

        /// <summary>
        /// Displayed text of the command's visual representation
        /// </summary>
        public string DisplayName
        {
            get { return WrappedExtendedItem.DisplayName; }
            set { WrappedExtendedItem.DisplayName = value; }
        }

        /// <summary>
        /// Index of the command icon in the console's small icon image list
        /// </summary>
        public int ImageIndex
        {
            get { return WrappedExtendedItem.ImageIndex; }
            set { WrappedExtendedItem.ImageIndex = value; }
        }

        protected ActionsPaneExtendedItem WrappedExtendedItem { get; private set; }

        /// <summary>
        /// Returns the same wrapped instance each time, so later property changes show up in the
        /// console.
        /// </summary>
        public override ActionsPaneItem ToActionPaneItem()
        {
            return WrappedExtendedItem;
        }
    }
}
