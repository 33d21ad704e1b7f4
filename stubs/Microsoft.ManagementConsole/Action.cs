// Stand-in for the MMC 3.0 SDK: an actions pane entry the user can trigger while it is enabled.
using System;

namespace Microsoft.ManagementConsole
{
    public sealed class Action : ActionsPaneExtendedItem
    {
        public object Tag { get; set; }

        public bool Enabled { get; set; } = true;

        public event EventHandler<ActionEventArgs> Triggered;
    }
}
