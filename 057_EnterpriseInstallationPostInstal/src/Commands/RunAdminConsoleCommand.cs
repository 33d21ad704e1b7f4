/*
 * Wizard command that launches the admin console snap-in file from the application's base
 * directory, but only when the finish page's RunAdminConsole option is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using Enterprise.Common;
using Enterprise.Installation.PostInstallationWizard.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Installation.PostInstallationWizard.Commands
{
    public sealed class RunAdminConsoleCommand : UnconditionalCommandBase
    {
        private const string AdminConsoleName = "AdminConsole.msc";

        private readonly FinishMessageViewModel _viewModel;

        public RunAdminConsoleCommand(FinishMessageViewModel viewModel)
        {
            AdvancedGuard.CheckValuesNotNull(viewModel);

            _viewModel = viewModel;
        }

        protected override void Execute()
        {
            if (_viewModel.RunAdminConsole)
            {
                // The path is built from the base directory, not the working directory, so it
                // works from any start location.
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AdminConsoleName));
            }
        }
    }
}
