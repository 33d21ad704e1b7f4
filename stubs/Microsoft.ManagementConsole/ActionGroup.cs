// Stand-in for the MMC 3.0 SDK: an actions pane entry holding further entries, shown as a submenu
// or, when RenderAsRegion is set, as a region of the pane.
namespace Microsoft.ManagementConsole
{
    public sealed class ActionGroup : ActionsPaneExtendedItem
    {
        private readonly ActionsPaneItemCollection _items = new ActionsPaneItemCollection();

        public ActionsPaneItemCollection Items
        {
            get { return _items; }
        }

        public bool RenderAsRegion { get; set; }
    }
}
