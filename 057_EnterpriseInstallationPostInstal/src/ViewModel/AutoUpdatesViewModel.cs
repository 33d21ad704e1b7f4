/*
 * View model for the automatic-updates page. Its checkbox gates RunUpdatesIfEnabled, which calls
 * the supplied update action only when checked, and it also sets the antivirus updater task to a
 * periodical or manual schedule. Assigning AntivirusSettings or toggling the checkbox copies the
 * period type and frequency from DefaultAntivirusUpdateSchedule, which must therefore be set
 * first.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public class AutoUpdatesViewModel : ViewModelBase
    {
        private IAntivirusUpdaterTaskSubset _antivirusSettings;
        /// <summary>
        /// Starts checked, so updates are on by default.
        /// </summary>
        private bool _isChecked = true;

        public AutoUpdatesViewModel(Action updateAction)
        {
            AdvancedGuard.CheckValuesNotNull(updateAction);

            RunUpdatesIfEnabled = new CommandSkeleton(
                () =>
                    {
                        if (IsChecked)
                        {
                            updateAction();
                        }
                    });
        }

        public IAntivirusUpdaterTaskSubset AntivirusSettings
        {
            get { return _antivirusSettings; }
            set
            {
                _antivirusSettings = value;
                // Each assignment rewrites the new settings with the defaults; a null value fails
                // when the schedule is written.
                ChangeAntivirusSettings();
            }
        }

        public IAntivirusUpdaterTaskSubset DefaultAntivirusUpdateSchedule { get; set; }

        public ICommand RunUpdatesIfEnabled { get; private set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (IsChecked == value)
                {
                    return;
                }

                _isChecked = value;
                // The schedule is updated before PropertyChanged fires, so listeners see the new
                // schedule type.
                ChangeUpdaterSettings();
                InvokePropertyChanged(() => IsChecked);
            }
        }

        /// <summary>
        /// An override that skips the base call leaves the antivirus schedule unchanged on toggle.
        /// </summary>
        protected virtual void ChangeUpdaterSettings()
        {
            ChangeAntivirusSettings();
        }

        private void ChangeAntivirusSettings()
        {
            Guard.CheckNotNull(DefaultAntivirusUpdateSchedule, "DefaultAntivirusUpdateSchedule");

            AntivirusSettings.PeriodicalSchedule.PeriodType = DefaultAntivirusUpdateSchedule.PeriodicalSchedule.PeriodType;
            AntivirusSettings.PeriodicalSchedule.TimesPerPeriod = DefaultAntivirusUpdateSchedule.PeriodicalSchedule.TimesPerPeriod;
            AntivirusSettings.ScheduleType = IsChecked ? FrequentScheduleType.Periodical : FrequentScheduleType.Manual;
        }
    }
}
