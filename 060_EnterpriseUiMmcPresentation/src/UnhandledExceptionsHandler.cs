/*
 * Routes unhandled exceptions from both the WPF dispatcher and the Windows Forms thread exception
 * event into one handler that logs them and presents them to the user. Both subscriptions are made
 * in the constructor and are never removed. After SwitchToSilentMode, exceptions are only logged
 * at Info severity and no error is presented.
 */
using System;
using SysWindowsApp = System.Windows.Application;
using SysWindowsFormsApp = System.Windows.Forms.Application;

using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Ui.Mmc.ErrorPresenting;

namespace Enterprise.Ui.Mmc.Presentation
{
    public sealed class UnhandledExceptionsHandler
    {
        private readonly IComponentLogger _logger;
        private readonly IGeneralErrorPresenter _errorPresenter;

        /// <summary>
        /// Once set, it is never cleared; there is no way back to presenting errors.
        /// </summary>
        private bool _isSilentMode;

        public UnhandledExceptionsHandler(SysWindowsApp wpfApplication, IComponentLogger logger, IGeneralErrorPresenter errorPresenter)
        {
            AdvancedGuard.CheckValuesNotNull(wpfApplication, logger, errorPresenter);

            _logger = logger;
            _errorPresenter = errorPresenter;

            wpfApplication.DispatcherUnhandledException += (sender, args) =>
                                                               {
                                                                   ProcessException(args.Exception);
                                                                   // Marking the dispatcher exception handled keeps WPF
                                                                   // from treating it as unhandled and terminating the
                                                                   // application.
                                                                   args.Handled = true;
                                                               };
            SysWindowsFormsApp.ThreadException += (sender, args) => ProcessException(args.Exception);
        }

        public void SwitchToSilentMode()
        {
            _isSilentMode = true;
        }

        private void ProcessException(Exception exception)
        {
            // A null exception is ignored: nothing is logged or shown.
            if (exception == null)
            {
                return;
            }
            if (_isSilentMode)
            {
                _logger.Write(EventSeverity.Info, exception.ToString());
                return;
            }
            _logger.Write(EventSeverity.Error, exception.ToString());
            _errorPresenter.PresentError(exception);
        }
    }
}
