/*
 * Shows an informational OK message box and, once the user dismisses it, ends the process with
 * exit code -1.
 */
using System;
using System.Windows;

namespace Enterprise.Installation.PostInstallationWizard
{
    public static class MessageBoxHelper
    {
        public static void ShowMessageBoxAndExitFromWizard(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            Environment.Exit(-1);
        }
    }
}
