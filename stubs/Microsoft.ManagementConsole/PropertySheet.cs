// Stand-in for the MMC 3.0 SDK: a modal sheet with one tab per page and OK, Cancel and Apply
// buttons; OK and Apply ask every page in turn and stop at the first that refuses.
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;

namespace Microsoft.ManagementConsole
{
    public sealed class PropertySheet
    {
        private PropertySheet()
        {
        }

        /// <summary>
        /// Shows the wait cursor over the form until the snap-in calls Exit on it, and returns the
        /// result it set then; when the timeout passes first, the wait ends with Cancel.
        /// </summary>
        public DialogResult ShowDialog(Form form, WaitCursor waitCursor)
        {
            form.UseWaitCursor = true;
            try
            {
                var waitEnd = System.DateTime.UtcNow + waitCursor.Timeout;
                while (!waitCursor.WaitForExit(50))
                {
                    // Work completed on this thread's message loop must get its turn.
                    if (SynchronizationContext.Current != null)
                        Application.DoEvents();
                    if (System.DateTime.UtcNow >= waitEnd)
                        return DialogResult.Cancel;
                }
                return waitCursor.DialogResult;
            }
            finally
            {
                form.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Asks the node for its pages; with none, no sheet is shown and false is returned.
        /// </summary>
        internal static bool Show(string title, ScopeNode scopeNode, bool hideApplyButton)
        {
            var pages = new PropertyPageCollection();
            scopeNode.AddPropertyPages(pages);
            if (pages.Count == 0)
                return false;

            var sheet = new PropertySheet();
            var pageList = pages.Cast<PropertyPage>().ToList();
            using (var form = new Form { Text = title, StartPosition = FormStartPosition.CenterScreen })
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (var page in pageList)
                {
                    page.ParentSheet = sheet;
                    var tab = new TabPage(page.Title);
                    if (page.Control != null)
                    {
                        page.Control.Dock = DockStyle.Fill;
                        tab.Controls.Add(page.Control);
                    }
                    tabs.TabPages.Add(tab);
                }

                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var apply = new Button { Text = "Apply", Visible = !hideApplyButton };
                var cancel = new Button { Text = "Cancel" };
                var ok = new Button { Text = "OK" };
                apply.Click += (sender, args) => pageList.All(page => page.OnApply());
                cancel.Click += (sender, args) =>
                {
                    pageList.ForEach(page => page.OnCancel());
                    form.DialogResult = DialogResult.Cancel;
                };
                ok.Click += (sender, args) =>
                {
                    if (pageList.All(page => page.OnOK()))
                        form.DialogResult = DialogResult.OK;
                };
                buttons.Controls.AddRange(new Control[] { apply, cancel, ok });

                form.Controls.Add(tabs);
                form.Controls.Add(buttons);
                form.ShowDialog();
            }
            return true;
        }
    }
}
