/*
 * Base for actions pane entries: each converts itself to a native MMC item, starts visible, and
 * raises VisibilityChanged only when Visible actually changes.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    public abstract class MmcActionsPaneItem
    {
        public abstract Microsoft.ManagementConsole.ActionsPaneItem ToActionPaneItem();

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                VisibilityChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The empty default handler lets Visible raise the event without a null check.
        /// </summary>
        public event EventHandler VisibilityChanged = (d, e) => { };
        private bool _visible = true;
    }
}
