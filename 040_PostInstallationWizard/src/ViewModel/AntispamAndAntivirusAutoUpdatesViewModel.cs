/*
 * Extends the auto-updates view model so that the antispam updater schedule follows the shared
 * check box. Whenever the antispam settings are assigned, or the base updater settings change, the
 * default periodic schedule is copied in. The schedule type is then chosen from IsChecked.
 */
using System;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Installation.PostInstallationWizard.ViewModel;

namespace PostInstallationWizard.ViewModel
{
    public sealed class AntispamAndAntivirusAutoUpdatesViewModel : AutoUpdatesViewModel
    {
        private IAntispamUpdaterTaskSubset _antispamSettings;

        public AntispamAndAntivirusAutoUpdatesViewModel(Action updateAction)
            : base(updateAction)
        { }

        public IAntispamUpdaterTaskSubset AntispamSettings
        {
            get { return _antispamSettings; }
            set
            {
                _antispamSettings = value;
                // Defaults are applied right away, so DefaultAntispamUpdateSchedule must be set
                // before this property, or the guard throws.
                ChangeAntispamSettings();
            }
        }

        public IAntispamUpdaterTaskSubset DefaultAntispamUpdateSchedule { get; set; }

        protected override void ChangeUpdaterSettings()
        {
            // The base updater settings are changed first, and the antispam schedule is
            // synchronized after them.
            base.ChangeUpdaterSettings();
            ChangeAntispamSettings();
        }

        private void ChangeAntispamSettings()
        {
            // The default schedule is required because its period type and times-per-period are
            // copied below.
            Guard.CheckNotNull(DefaultAntispamUpdateSchedule, "DefaultAntispamUpdateSchedule");
            AntispamSettings.PeriodicalSchedule.PeriodType = DefaultAntispamUpdateSchedule.PeriodicalSchedule.PeriodType;
            AntispamSettings.PeriodicalSchedule.TimesPerPeriod = DefaultAntispamUpdateSchedule.PeriodicalSchedule.TimesPerPeriod;
            // Unchecking sets the type to Manual, but the copied period values stay.
            AntispamSettings.ScheduleType = IsChecked ? FrequentScheduleType.Periodical : FrequentScheduleType.Manual;
        }
    }
}
