// Stand-in for the MMC 3.0 SDK: an entry of the console's actions pane.
namespace Microsoft.ManagementConsole
{
    public abstract class ActionsPaneItem
    {
        internal ActionsPaneItem()
        {
        }
    }
}
