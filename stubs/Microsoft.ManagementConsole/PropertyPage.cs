// Stand-in for the MMC 3.0 SDK: one page of a property sheet, showing a Windows Forms control.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    public class PropertyPage
    {
        public Control Control { get; set; }

        public string Title { get; set; }

        public PropertySheet ParentSheet { get; internal set; }

        protected internal virtual void OnCancel()
        {
        }

        /// <summary>
        /// False keeps the sheet open.
        /// </summary>
        protected internal virtual bool OnOK()
        {
            return true;
        }

        /// <summary>
        /// False keeps the page's changes unapplied.
        /// </summary>
        protected internal virtual bool OnApply()
        {
            return true;
        }
    }
}
