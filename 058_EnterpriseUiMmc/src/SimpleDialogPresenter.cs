/*
 * Shows dialogs directly through WinForms without argument or thread checks, and shows message
 * boxes with MessageBox.Show instead of through an MMC console.
 */
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;

namespace Enterprise.Ui.Mmc
{
    public sealed class SimpleDialogPresenter : IDialogPresenter
    {
        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog();
        }

        public DialogResult ShowDialog(CommonDialog commonDialog)
        {
            return commonDialog.ShowDialog();
        }

        public DialogResult ShowDialog(MessageBoxParameters messageBoxParameters)
        {
            // Copies the text, caption, buttons, icon, default button and options one by one into
            // the WinForms call.
            return MessageBox.Show(
                messageBoxParameters.Text,
                messageBoxParameters.Caption,
                messageBoxParameters.Buttons,
                messageBoxParameters.Icon,
                messageBoxParameters.DefaultButton,
                messageBoxParameters.Options);
        }
    }
}
