// Stand-in for the MMC 3.0 SDK: a separating line in the actions pane.
namespace Microsoft.ManagementConsole
{
    public sealed class ActionSeparator : ActionsPaneItem
    {
    }
}
