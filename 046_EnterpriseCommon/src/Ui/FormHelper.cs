/*
 * Shows a form owned by the window that WindowFindHelper finds for a process name and title,
 * passing it as the IWin32Window owner. The found window's handle is released afterwards even if
 * showing throws.
 */
using System;
using System.Windows.Forms;

namespace Enterprise.Common.Ui
{
    public static class FormHelper
    {
        public static void Show<T>(string processName, string windowTitle, Func<IWin32Window, T> showFormFunc)
            where T : IDisposable
        {
            Show(processName, windowTitle, owner =>
                                               {
                                                   // The object the function returns is disposed as
                                                   // soon as the function returns; for example, a form
                                                   // shown with ShowDialog is disposed once the dialog
                                                   // closes.
                                                   using (showFormFunc(owner))
                                                   {
                                                   }
                                               });
        }

        public static void Show(string processName, string windowTitle, Action<IWin32Window> showForm)
        {
            NativeWindow window = null;
            try
            {
                window = WindowFindHelper.Find(processName, windowTitle);
                showForm(window);
            }
            finally
            {
                // window stays null if Find throws. ReleaseHandle detaches the NativeWindow from
                // the handle without destroying the found window.
                if (window != null)
                {
                    window.ReleaseHandle();
                }
            }
        }
    }
}
