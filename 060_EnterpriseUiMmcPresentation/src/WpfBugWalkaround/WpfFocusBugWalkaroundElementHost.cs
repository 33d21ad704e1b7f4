using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.WpfBugWalkaround
{
    /// <summary>
    /// A workaround for a WPF focus bug to Win32 occurring after clicks on children of an ElementHost.
    /// </summary>
    /// <remarks>
    /// Child is to be used as Child property and not WindowsTarget
    /// </remarks>
    sealed public class WpfFocusBugWalkaroundElementHost: ElementHost
    {
        /// <summary>
        /// These are the Win32 message numbers WM_LBUTTONDOWN, WM_LBUTTONUP and WM_MOUSEACTIVATE.
        /// </summary>
        private enum WindowEvent
        {
            LeftMouseDown = 513,
            LeftMouseUp = 514,
            MouseActivate = 33,
        };

        /// <summary>
        /// HTCLIENT, the hit-test code that means the client area.
        /// </summary>
        const int HitClient = 1;

        public WpfFocusBugWalkaroundElementHost(UIElement child)
        {
            AdvancedGuard.CheckValuesNotNull(new { child });
            Child = child;
            Child.MouseEnter += MouseEnterHandler;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Tests whether the window of this element host is active prior to running the walkaround code,
        /// which would otherwise bring the window to foreground and steal focus from another application's window
        /// which is in the foreground already.
        /// </summary>
        private static bool IfActiveWindow()
        {
            // GetActiveWindow only reports windows of the calling thread, so a non-zero result
            // means this application is active.
            return GetActiveWindow() != IntPtr.Zero;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr handle, uint message, IntPtr wParam, IntPtr lParam);

        private void MouseEnterHandler(object sender, MouseEventArgs e)
        {
            if (!IfActiveWindow())
            {
                //otherwise we could bring a window to foreground which is not in the foreground yet
                return;
            }
            // Fakes activation and a left click on the host's own window when the mouse enters,
            // giving Win32 focus back to the host.
            SendMessage(Handle, (uint) WindowEvent.MouseActivate, Handle, CreateLParam(HitClient, (int)WindowEvent.LeftMouseDown));
            SendMessage(Handle, (int) WindowEvent.LeftMouseDown, IntPtr.Zero, IntPtr.Zero);
            SendMessage(Handle, (int) WindowEvent.LeftMouseUp, IntPtr.Zero, IntPtr.Zero);
        }

        private static IntPtr CreateLParam(uint loWord, uint hiWord)
        {
            // The low word holds the hit-test code and the high word the message. For 1 and 513
            // the result is 0x02010001.
            return unchecked((IntPtr)((loWord & 0xffff) | (hiWord << 16)));
        }
    }
}
