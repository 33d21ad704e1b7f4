// Stand-in for the MMC 3.0 SDK: how the console builds a view of a scope node's result pane.
using System;

namespace Microsoft.ManagementConsole
{
    public abstract class ViewDescription
    {
        internal ViewDescription()
        {
        }

        public string DisplayName { get; set; }

        /// <summary>
        /// The View subclass the console creates.
        /// </summary>
        public Type ViewType { get; set; }
    }
}
