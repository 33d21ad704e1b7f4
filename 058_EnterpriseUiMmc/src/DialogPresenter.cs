/*
 * Shows forms, common dialogs and message boxes modally, after checking that the argument is
 * non-null and that the caller's thread has a SynchronizationContext. Message boxes go through the
 * MMC console rather than the WinForms MessageBox class.
 */
using System.Windows.Forms;
using Enterprise.Common;
using Microsoft.ManagementConsole.Advanced;

namespace Enterprise.Ui.Mmc
{
    public sealed class DialogPresenter : IDialogPresenter
    {
        private readonly Console _console;

        public DialogPresenter(Console console)
        {
            AdvancedGuard.CheckValuesNotNull(new { console });
            _console = console;
        }

        public DialogResult ShowDialog(Form form)
        {
            AdvancedGuard.CheckValuesNotNull(new { form });
            VerifyCalledFromUiThread();
            return form.ShowDialog();
        }

        public DialogResult ShowDialog(CommonDialog commonDialog)
        {
            AdvancedGuard.CheckValuesNotNull(new { commonDialog });
            VerifyCalledFromUiThread();
            return commonDialog.ShowDialog();
        }

        public DialogResult ShowDialog(MessageBoxParameters messageBoxParameters)
        {
            AdvancedGuard.CheckValuesNotNull(new { messageBoxParameters });
            VerifyCalledFromUiThread();
            return _console.ShowDialog(messageBoxParameters);
        }

        private static void VerifyCalledFromUiThread()
        {
            // Treats a non-null current SynchronizationContext as running on the UI thread, so a
            // worker thread without one fails before any dialog opens.
            Guard.CheckTrue(System.Threading.SynchronizationContext.Current != null, "ShowDialog() method is allowed to be invoked only from the UI thread.");
        }
    }
}
