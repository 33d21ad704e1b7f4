/*
 * Finish-page message view model with a RunAdminConsole flag, checked by default, that
 * RunAdminConsoleCommand reads to decide whether to launch the console.
 */
using System.Linq.Expressions;

using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class FinishMessageViewModel : MessageViewModel
    {
        private bool _runAdminConsole = true;

        public bool RunAdminConsole
        {
            get { return _runAdminConsole; }
            set
            {
                // Skips the change notification when the value is unchanged.
                if (_runAdminConsole == value)
                {
                    return;
                }

                _runAdminConsole = value;
                InvokePropertyChanged(() => RunAdminConsole);
            }
        }
    }
}
