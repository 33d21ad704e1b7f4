/*
 * Presents one antivirus exclusion settings object to the UI. The two flags read and write that
 * object directly, and ScanArhives is the inverse of its ExcludeArchives flag. Assigning
 * ExclusionSettings rebinds the file mask list, the e-mail address list and the maximum depth
 * editor to the new object, then raises change notifications for both flags. ExcludedFileMasks and
 * ExcludedEmailAddresses must be assigned before ExclusionSettings, because its setter writes
 * through them. ExclusionSettings must be set before either flag is read. The constructor is
 * protected, so only derived classes create instances.
 */
using System.Linq.Expressions;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Ui.Mmc.Controls.AdObjectsEditableList;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.Antivirus;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class AntivirusExclusionSettingsViewModel : ViewModelBase
    {
        private IAntivirusExclusionSettings3 _exclusionSettings;

        protected AntivirusExclusionSettingsViewModel(
            string helpTopicId,
            ICommand resetConfigurationToDefaultValuesCommand)
        {
            AdvancedGuard.CheckValuesNotNull(helpTopicId, resetConfigurationToDefaultValuesCommand);

            HelpTopicId = helpTopicId;
            ResetConfigurationToDefaultValues = resetConfigurationToDefaultValuesCommand;

            // The depth editor has no source yet; ExclusionSettings supplies one through
            // UpdatePropertySource.
            MaximumDepth = new SubsetRangedIntValueViewModel<IAntivirusExclusionSettings3>(settings => settings.MaximumDepth);
        }

        /// <summary>
        /// Optional properties.
        /// </summary>
        public bool ScanArhives {
            // The value is inverted: when ExcludeArchives is true, this returns false, and setting
            // it to true stores ExcludeArchives = false.
            get { return !ExclusionSettings.ExcludeArchives; }
            set {
                // Nothing is written and no notification is raised when the inverted value already
                // matches.
                if (value == !ExclusionSettings.ExcludeArchives) {
                    return;
                }

                ExclusionSettings.ExcludeArchives = !value;
                InvokePropertyChanged(() => ScanArhives);
            }
        }

        public bool UseMaximumDepth {
            get { return ExclusionSettings.UseMaximumDepth; }
            set {
                if (value == ExclusionSettings.UseMaximumDepth) {
                    return;
                }

                ExclusionSettings.UseMaximumDepth = value;
                InvokePropertyChanged(() => UseMaximumDepth);
            }
        }

        public SubsetRangedIntValueViewModel<IAntivirusExclusionSettings3> MaximumDepth { get; private set; }

        /// <summary>
        /// List of specified file masks.
        /// </summary>
        public FileMaskListViewModel ExcludedFileMasks { get; set; }

        /// <summary>
        /// List of excluded email addresses.
        /// </summary>
        public AdObjectsEditableListViewModel ExcludedEmailAddresses { get; set; }

        public string HelpTopicId { get; private set; }

        public IAntivirusExclusionSettings3 ExclusionSettings {
            private get { return _exclusionSettings; }
            set {
                // Null is rejected before the equality check, so the setting can never be cleared
                // back to null.
                Guard.CheckNotNull(value, "new ExclusionSettings value");

                // Assigning the same reference again skips rebinding the children and raises no
                // notifications.
                if (value == _exclusionSettings) {
                    return;
                }

                _exclusionSettings = value;

                // Both list view models must already be assigned here, or this line throws.
                ExcludedFileMasks.Model = value.ExcludedFileMasks;
                ExcludedEmailAddresses.Model = value.ExcludedEmailAddresses;

                MaximumDepth.UpdatePropertySource(value);

                // The flags have no fields of their own, so they are announced as changed because
                // they now read from the new object.
                InvokePropertyChanged(() => ScanArhives);
                InvokePropertyChanged(() => UseMaximumDepth);
            }
        }

        public IInstalledRoleSubset InstalledRoleSubset {
            // Write-only. The value is forwarded straight to the e-mail list, which must be
            // assigned first.
            set { ExcludedEmailAddresses.InstalledRoleSubset = value; }
        }

        // Commands
        public ICommand ResetConfigurationToDefaultValues { get; private set; }
    }
}
