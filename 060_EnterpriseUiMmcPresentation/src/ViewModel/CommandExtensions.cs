using System;
using System.Windows.Input;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public static class CommandExtensions
    {
        /// <summary>
        /// Disposes the command if it is disposable (a DisposableRelayCommand unsubscribes its
        /// handlers); any other command is left as it is.
        /// </summary>
        public static void DoDispose(this ICommand command)
        {
            (command as IDisposable).DisposeIfNotNull();
        }
    }
}
