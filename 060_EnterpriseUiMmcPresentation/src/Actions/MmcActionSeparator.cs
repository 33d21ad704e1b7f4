/*
 * Supplies a separator for the actions pane; each conversion creates a new ActionSeparator.
 */
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    public sealed class MmcActionSeparator : MmcActionsPaneItem
    {
        public override ActionsPaneItem ToActionPaneItem()
        {
            return new ActionSeparator();
        }
    }
}
