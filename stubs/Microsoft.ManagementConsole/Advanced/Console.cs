// Stand-in for the MMC 3.0 SDK: the console a snap-in runs in: its message boxes and the scope node
// selected in its tree.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    public sealed class Console
    {
        internal Console()
        {
        }

        internal ScopeNode SelectedScopeNode { get; set; }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon, parameters.DefaultButton, parameters.Options);
        }
    }
}
