/*
 * Provides an MMC action that turns the diagnostics logger on and off, with a label naming the
 * opposite of the current state. Assigning LoggerSettings refreshes the label. LoggerSettings must
 * be assigned before the action is invoked, since the toggle reads those settings.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Ui.Mmc.Presentation;
using Enterprise.Ui.Mmc.Presentation.Actions;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class LoggerManagingCommand
    {
        private readonly IResourceProvider _resourceProvider;
        private IMmcLoggerSubset _loggerSettings;

        public LoggerManagingCommand(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);
            _resourceProvider = resourceProvider;
            Action = new MmcAction {Command = new CommandSkeleton(SwitchLoggerState)};
        }

        public MmcAction Action { get; private set; }

        public IMmcLoggerSubset LoggerSettings
        {
            set
            {
                _loggerSettings = value;
                OnModelChanged();
            }
        }

        private void OnModelChanged()
        {
            // Example: when logging is enabled, the label shows the disable-diagnostics text, so
            // clicking it turns logging off.
            var description = _loggerSettings.Enabled
                                  ? _resourceProvider.GetString_RootPane_DisableDiagnostics()
                                  : _resourceProvider.GetString_RootPane_EnableDiagnostics();
            // Description and display name are kept identical.
            Action.Description = Action.DisplayName = description;
        }

        private void SwitchLoggerState()
        {
            _loggerSettings.Enabled = !_loggerSettings.Enabled;
            OnModelChanged();
        }
    }
}
