using System.Diagnostics;
using System.Windows.Forms;

namespace Enterprise.Common.Ui
{
    /// <summary>
    /// Finds the main window of another process, to own the forms shown on its behalf.
    /// </summary>
    public static class WindowFindHelper
    {
        /// <summary>
        /// The main window of a process of that name with that title, or null when there is none.
        /// The caller releases the returned handle wrapper.
        /// </summary>
        public static NativeWindow Find(string processName, string windowTitle)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                using (process)
                {
                    if (process.MainWindowHandle != System.IntPtr.Zero && process.MainWindowTitle == windowTitle)
                    {
                        var window = new NativeWindow();
                        window.AssignHandle(process.MainWindowHandle);
                        return window;
                    }
                }
            }

            return null;
        }
    }
}
