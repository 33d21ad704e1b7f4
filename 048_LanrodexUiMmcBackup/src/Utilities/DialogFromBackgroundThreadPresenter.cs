/*
 * Wraps another dialog presenter and hands every ShowDialog call to the given synchronization
 * context to run. This covers forms, common dialogs and message boxes, and each result is passed
 * back to the caller.
 */
using System;
using System.Windows.Forms;

using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Microsoft.ManagementConsole.Advanced;

namespace Lanrodex.Ui.Mmc.Backup.Utilities
{
    internal class DialogFromBackgroundThreadPresenter : IDialogPresenter
    {
        private readonly IDialogPresenter _dialogPresenter;
        private readonly ISynchronizationContext _synchronizationContext;

        public DialogFromBackgroundThreadPresenter(IDialogPresenter dialogPresenter, ISynchronizationContext synchronizationContext)
        {
            Guard.CheckNotNull(dialogPresenter, "dialogPresenter");
            Guard.CheckNotNull(synchronizationContext, "synchronizationContext");

            _dialogPresenter = dialogPresenter;
            _synchronizationContext = synchronizationContext;
        }

        public DialogResult ShowDialog(Form form)
        {
            return PostFunctorAndWaitForResult(() => _dialogPresenter.ShowDialog(form));
        }

        public DialogResult ShowDialog(CommonDialog commonDialog)
        {
            return PostFunctorAndWaitForResult(() => _dialogPresenter.ShowDialog(commonDialog));
        }

        public DialogResult ShowDialog(MessageBoxParameters messageBoxParameters)
        {
            return PostFunctorAndWaitForResult(() => _dialogPresenter.ShowDialog(messageBoxParameters));
        }

        /// <summary>
        /// The delegate stores its result in a captured local that is read right after Send
        /// returns. The method therefore returns DialogResult.None unless the delegate has
        /// completed by then.
        /// </summary>
        private DialogResult PostFunctorAndWaitForResult(Func<DialogResult> showDialogFunc)
        {
            DialogResult result = DialogResult.None;
            _synchronizationContext.Send(() => { result = showDialogFunc(); });

            return result;
        }
    }
}
