/*
 * Holds back the main window's closing while the wizard is still loading. Until
 * CloseIfClosingEventRaised is called, every close attempt is cancelled and remembered; that call
 * removes the block and closes the window if an attempt was made. The class also relays the
 * window's Closing and the application's Exit as its own Closing and Closed events.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard
{
    public sealed class PostInstallationWizardCloser : IPostInstallationWizardCloser, ICloseable
    {
        private readonly Window _mainWindow;

        public PostInstallationWizardCloser(Application application)
        {
            AdvancedGuard.CheckValuesNotNull(application);

            application.Exit += (unused, eventArgs) => Closed();
            _mainWindow = Guard.GetNotNull(application.MainWindow, "application.MainWindow");
            // PostponeClosing is subscribed first, so it sets Cancel before subscribers of Closing
            // see the args.
            _mainWindow.Closing += PostponeClosing;
            _mainWindow.Closing += (unused, args) => Closing(args);
        }

        public event Action Closed = Actions.DoNothing;

        public event Action<CancelEventArgs> Closing = Actions.DoNothing;

        public void CloseIfClosingEventRaised()
        {
            _mainWindow.Closing -= PostponeClosing;
            if (ClosingEventRaised)
            {
                _mainWindow.Close();
            }
        }

        private bool ClosingEventRaised { get; set; }

        void ICloseable.Close()
        {
            _mainWindow.Close();
        }

        private void PostponeClosing(object unused, CancelEventArgs eventArgs)
        {
            ClosingEventRaised = true;
            eventArgs.Cancel = true;
        }
    }
}
