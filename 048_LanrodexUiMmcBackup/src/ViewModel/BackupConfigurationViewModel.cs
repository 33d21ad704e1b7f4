/*
 * Presents the backup storage limits of an IBackupConfigurationSubset for editing. Three ranged
 * integer values each get their own view model, bound through a property selector. Two on/off
 * flags are read and written straight through to the subset. Assigning ConfigurationSubset rebinds
 * all three value view models and then raises a change notification, and it must be set before the
 * flag properties are used.
 */
using System.Linq.Expressions;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Backup;
using Enterprise.Resources.Brand;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Resources.Strings;

namespace Lanrodex.Ui.Mmc.Backup.ViewModel
{
    public class BackupConfigurationViewModel : ViewModelBase
    {
        public BackupConfigurationViewModel()
        {
            // These view models are created here with only a selector; they receive their source
            // when ConfigurationSubset is assigned.
            MaxDaysSpentInStorage =
                new SubsetRangedIntValueViewModel<IBackupConfigurationSubset>(
                    settings => settings.MaxDaysSpentInStorage);
            MaxStorageSizeInMegaBytes =
                new SubsetRangedIntValueViewModel<IBackupConfigurationSubset>(
                    settings => settings.MaxStorageSizeInMegaBytes);
            MaxObjectsInStore =
                new SubsetRangedIntValueViewModel<IBackupConfigurationSubset>(
                    settings => settings.MaxObjectsInStore);
        }

        public IBackupConfigurationSubset ConfigurationSubset
        {
            get { return _configurationSubset; }
            set
            {
                // The field is stored first and OnPropertiesChanged runs last, so listeners that
                // refresh on the notification read from the new subset.
                _configurationSubset = value;
                MaxDaysSpentInStorage.UpdatePropertySource(value);
                MaxStorageSizeInMegaBytes.UpdatePropertySource(value);
                MaxObjectsInStore.UpdatePropertySource(value);
                OnPropertiesChanged();
            }
        }

        public bool UseMaxDaysSpentInStorage
        {
            get
            {
                // The getter dereferences the subset directly, so ConfigurationSubset must be
                // assigned before this is read.
                return _configurationSubset.UseMaxDaysSpentInStorage;
            }
            set
            {
                // Assigning the current value returns early, so the subset is not written and no
                // change event is raised.
                if (value == _configurationSubset.UseMaxDaysSpentInStorage)
                {
                    return;
                }
                _configurationSubset.UseMaxDaysSpentInStorage = value;
                OnPropertyChanged("UseMaxDaysSpentInStorage");
            }
        }

        public SubsetRangedIntValueViewModel<IBackupConfigurationSubset> MaxDaysSpentInStorage { get; set; }

        public bool UseMaxStorageSizeInMegaBytes
        {
            // Follows the same write-through and unchanged-value rule as UseMaxDaysSpentInStorage.
            get
            {
                return _configurationSubset.UseMaxStorageSizeInMegaBytes;
            }
            set
            {
                if (value == _configurationSubset.UseMaxStorageSizeInMegaBytes)
                {
                    return;
                }
                _configurationSubset.UseMaxStorageSizeInMegaBytes = value;
                OnPropertyChanged("UseMaxStorageSizeInMegaBytes");
            }
        }

        public SubsetRangedIntValueViewModel<IBackupConfigurationSubset> MaxStorageSizeInMegaBytes { get; set; }

        /// <summary>
        /// Unlike the other two limits, MaxObjectsInStore has no matching Use flag in this view
        /// model.
        /// </summary>
        public SubsetRangedIntValueViewModel<IBackupConfigurationSubset> MaxObjectsInStore { get; set; }

        private IBackupConfigurationSubset _configurationSubset;
    }
}
