// Stand-in for the MMC 3.0 SDK: a view whose result pane is a Windows Forms control, created by the
// console from the control type of its FormViewDescription.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    public class FormView : View
    {
        public Control Control { get; internal set; }
    }
}
