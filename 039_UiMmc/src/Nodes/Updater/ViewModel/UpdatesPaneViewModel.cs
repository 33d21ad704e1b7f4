/*
 * Groups the view models behind the updates pane: features, antispam updates, antivirus updates
 * and connection settings. Each property is settable without checks, so any of them may be null.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
    public sealed class UpdatesPaneViewModel
    {
        public FeaturesViewModel Features { get; set; }
        public AntispamUpdaterViewModel AntispamUpdates { get; set; }
        public AntivirusUpdaterViewModel AntivirusUpdates { get; set; }
        public UpdaterSettingViewModel ConnectionSettings { get; set; }
    }
}
