// Stand-in for the MMC 3.0 SDK: an actions pane entry with a name, a tooltip and an icon.
namespace Microsoft.ManagementConsole
{
    public abstract class ActionsPaneExtendedItem : ActionsPaneItem
    {
        public string DisplayName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Index into the snap-in's small image list.
        /// </summary>
        public int ImageIndex { get; set; }
    }
}
