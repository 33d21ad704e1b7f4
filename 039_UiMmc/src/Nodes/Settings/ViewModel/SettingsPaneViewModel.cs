/*
 * Aggregates the child view models behind the settings pane: logging, email notification,
 * statistics, backup, configuration export/import and proxy settings. Each one is injected, must
 * be non-null, and is exposed through a property with a private setter. The set of sections is
 * therefore fixed for the lifetime of the instance, and bindings reach each section through its
 * property.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Controls.Logging.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Controls.Proxy;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Lanrodex.Ui.Mmc.Backup.ViewModel;
using Ui.Mmc.Controls.Configuration.ViewModel;
using Ui.Mmc.Controls.EmailSendingSettings.ViewModel;
using Ui.Mmc.Nodes.Reports.ViewModel;

namespace Ui.Mmc.Nodes.Settings.ViewModel
{
    public sealed class SettingsPaneViewModel : ViewModelBase
    {
        public SettingsPaneViewModel(LoggingViewModel logging, EmailSendingSettingsViewModel notification, StatisticsSubsetViewModel statistics, BackupConfigurationViewModel backup,
                                     ConfigurationExportImportViewModel configurationExportImportViewModel, ProxySettingViewModel proxySettingViewModel)
        {
            // All six arguments are checked before any property is assigned, so a null is rejected
            // before the instance holds any partial state.
            AdvancedGuard.CheckValuesNotNull(logging, notification, statistics, backup, configurationExportImportViewModel, proxySettingViewModel);
            Logging = logging;
            Notification = notification;
            Statistics = statistics;
            Backup = backup;
            ConfigurationExportImportViewModel = configurationExportImportViewModel;
            ProxySettingViewModel = proxySettingViewModel;
        }

        public LoggingViewModel Logging { get; private set; }
        public EmailSendingSettingsViewModel Notification { get; private set; }
        public StatisticsSubsetViewModel Statistics { get; private set; }
        public BackupConfigurationViewModel Backup { get; private set; }
        public ConfigurationExportImportViewModel ConfigurationExportImportViewModel { get; private set; }
        public ProxySettingViewModel ProxySettingViewModel { get; private set; }
    }
}
