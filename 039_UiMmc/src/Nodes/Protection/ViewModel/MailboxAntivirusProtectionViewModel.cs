/*
 * Connects the mailbox antivirus configuration subsets to the UI. The model properties are set by
 * the caller. Each one caches its subset, raises notifications for the flags that read from it, or
 * rebinds the matching child editor. The private and public storage lists are rebuilt only once
 * both ExchangeStorages and GlobalExchangeStoreStates have values, whichever is set last. The flag
 * getters read the cached subsets directly, so those subsets must be set before the flags are
 * read. Ticking a storage in either list writes the scan state back through
 * GlobalExchangeStoreStatesHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.ClientHolder.Helpers;
using Enterprise.Configuration.Persistence;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel;
using Enterprise.Ui.Mmc.Presentation.TaskManaging;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.ExchangeServer;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// ViewModel for the mailbox antivirus protection node presentation.
    /// </summary>
    public class MailboxAntivirusProtectionViewModel : CommonAntivirusProtectionViewModel
    {
        /// <summary>
        /// Unlike the other model subsets, this one is assigned without a null check. While it is
        /// null, the storage lists are not rebuilt.
        /// </summary>
        private IGlobalExchangeStoreStates _globalExchangeStoreStates;
        private readonly ISubsetTypeManager _subsetTypeManager;
        private IStoragesSubset _exchangeStorages;
        private IVsapiBackgroundScanningLowerAgeLimitSettings _scanningAgeLimitSettings;
        private IVsapiScanningSettings _stopScanningSettings;
        private IVsapiSubset _vsapiSettings;
        private CheckableItemsListViewModel _privateStorages;
        private CheckableItemsListViewModel _publicStorages;
        private readonly ScheduleViewModel _schedule;
        /// <summary>
        /// Passed to each new schedule model that ScanningSchedule creates.
        /// </summary>
        private readonly ICurrentTimeProvider _currentTimeProvider;
        private string _title;

        public MailboxAntivirusProtectionViewModel(
            IAsyncRemoteTaskOperator scanningTask,
            IGeneralErrorPresenter errorPresenter,
            ICurrentTimeProvider currentTimeProvider,
            IResourceProvider resourceProvider,
            ICommand resetConfigurationToDefaultValuesCommand,
            ISubsetTypeManager subsetTypeManager)
            : base(resourceProvider)
        {
            // resourceProvider is not checked here. It is handed to the base class, whose
            // ResourceProvider is used by the calls below.
            AdvancedGuard.CheckValuesNotNull(scanningTask, errorPresenter, currentTimeProvider, resetConfigurationToDefaultValuesCommand, subsetTypeManager);
            _subsetTypeManager = subsetTypeManager;
            _currentTimeProvider = currentTimeProvider;
            _schedule = new ScheduleViewModel(ResourceProvider);

            ResetConfigurationToDefaultValues = resetConfigurationToDefaultValuesCommand;

            // These start as empty lists. UpdateStorageViewModels replaces them once both storage
            // subsets are known.
            PublicStorages = new CheckableItemsListViewModel();
            PrivateStorages = new CheckableItemsListViewModel();

            // The two ranged editors have no source until ScanningAgeLimitSettings and
            // StopScanningSettings are set.
            MaximumScannedMessagesAge = new SubsetRangedIntValueViewModel<IVsapiBackgroundScanningLowerAgeLimitSettings>(settings => settings.DayCount);
            ScanningStoppingInterval = new SubsetRangedIntValueViewModel<IVsapiScanningSettings>(settings => settings.StoppingInterval);

            ScanningToggler = new AntivirusScanningTogglerViewModel(scanningTask, errorPresenter, ResourceProvider);

            // This is the default title; MailboxClusteringMode may switch it to the DAG title
            // later.
            Title = ResourcesStringsResourceProviderHelper.GetString_Protection_MailboxAntivirusPane(ResourceProvider);
        }

        #region Model properties

        /// <summary>
        /// Write-only adapters that store the mailbox-specific settings in the base class's general
        /// and action settings.
        /// </summary>
        public IMailboxAntivirusGeneralSettings MailboxGeneralSettings { set { GeneralSettings = value; } }
        public IMailboxAntivirusActionSettings MailboxActionSettings { set { ActionSettings = value; } }

        public IStoragesSubset ExchangeStorages {
            get { return _exchangeStorages; }
            set {
                Guard.CheckNotNull(value, "new ExchangeStorages value");

                // Assigning the same storage subset again does not rebuild the lists.
                if (value == _exchangeStorages) {
                    return;
                }

                _exchangeStorages = value;

                UpdateStorageViewModels();
            }
        }

        public IVsapiSubset VsapiSettings {
            set {
                Guard.CheckNotNull(value, "new VsapiSettings value");

                if (value == _vsapiSettings) {
                    return;
                }

                _vsapiSettings = value;
                // Both flags read _vsapiSettings, so both are announced when it changes.
                InvokePropertyChanged(() => VirusProtectionTurnedOn);
                InvokePropertyChanged(() => ScanAttachmentMessagesOnly);
            }
        }

        public IVsapiBackgroundScanningScheduleSettings ScanningSchedule {
            // Has no null or equality check. Each assignment wraps the subset in a new schedule
            // model, so even the same subset replaces the schedule's model.
            set { _schedule.Model = new AntivirusBackgoundScanScheduleModel(_currentTimeProvider) {Model = value}; }
        }

        public IVsapiBackgroundScanningLowerAgeLimitSettings ScanningAgeLimitSettings {
            set {
                Guard.CheckNotNull(value, "new ScanningAgeLimitSettings value");

                if (value == _scanningAgeLimitSettings) {
                    return;
                }

                _scanningAgeLimitSettings = value;
                // The flag is announced before the depth editor is rebound, so the editor still
                // reads the previous source when listeners react.
                InvokePropertyChanged(() => LimitScannedMessagesAge);
                MaximumScannedMessagesAge.UpdatePropertySource(value);
            }
        }

        public IVsapiScanningSettings StopScanningSettings {
            set {
                Guard.CheckNotNull(value, "new StopScanningSettings value");

                if (value == _stopScanningSettings) {
                    return;
                }

                _stopScanningSettings = value;
                InvokePropertyChanged(() => StopScanningInTimelyFashion);
                ScanningStoppingInterval.UpdatePropertySource(value);
            }
        }

        public IMailboxClusteringModeSubset MailboxClusteringMode {
            set {
                // The value is dereferenced without a null check. A DAG group member gets the DAG
                // pane title; any other value restores the mailbox pane title.
                Title = value.IsDagGroupMember
                            ? ResourcesStringsResourceProviderHelper.GetString_Protection_DagAntivirusPane(ResourceProvider)
                            : ResourcesStringsResourceProviderHelper.GetString_Protection_MailboxAntivirusPane(ResourceProvider);
            }
        }

        public IGlobalExchangeStoreStates GlobalExchangeStoreStates {
            get { return _globalExchangeStoreStates; }
            set {
                // Null is accepted here. UpdateStorageViewModels then returns early, which leaves
                // the previous lists in place.
                _globalExchangeStoreStates = value;
                UpdateStorageViewModels();
            }
        }

        #endregion

        #region Optional properties

        /// <summary>
        /// Whether to protect files in public/private folders or not.
        /// </summary>
        public bool ProtectStorages { get; set; }

        public CheckableItemsListViewModel PrivateStorages {
            get { return _privateStorages; }
            private set {
                // Because UpdateStorageViewModels always builds a new list object, this check only
                // suppresses repeated assignment of the same instance.
                if (value == _privateStorages) {
                    return;
                }

                _privateStorages = value;
                InvokePropertyChanged(() => PrivateStorages);
            }
        }

        public CheckableItemsListViewModel PublicStorages {
            get { return _publicStorages; }
            private set {
                if (value == _publicStorages) {
                    return;
                }

                _publicStorages = value;
                InvokePropertyChanged(() => PublicStorages);
            }
        }

        public ScheduleViewModel Schedule { get { return _schedule; } }

        /// <summary>
        /// If enabled, only messages younger than MaximumScannedMessagesAge will be scanned.
        /// </summary>
        public bool LimitScannedMessagesAge {
            // Throws if ScanningAgeLimitSettings has not been set yet; the same applies to the
            // other flags backed by cached subsets.
            get { return _scanningAgeLimitSettings.Enabled; }
            set {
                if (value == _scanningAgeLimitSettings.Enabled) {
                    return;
                }

                _scanningAgeLimitSettings.Enabled = value;
                InvokePropertyChanged(() => LimitScannedMessagesAge);
            }
        }

        public SubsetRangedIntValueViewModel<IVsapiBackgroundScanningLowerAgeLimitSettings> MaximumScannedMessagesAge { get; private set; }

        public bool StopScanningInTimelyFashion {
            get { return _stopScanningSettings.EnableStopping; }
            set {
                if (value == _stopScanningSettings.EnableStopping) {
                    return;
                }

                _stopScanningSettings.EnableStopping = value;
                InvokePropertyChanged(() => StopScanningInTimelyFashion);
            }
        }

        public SubsetRangedIntValueViewModel<IVsapiScanningSettings> ScanningStoppingInterval { get; private set; }

        public AntivirusScanningTogglerViewModel ScanningToggler { get; private set; }

        public override bool VirusProtectionTurnedOn {
            // VirusProtectionTurnedOn reads only _vsapiSettings, but its setter also writes
            // Enabled on the stop-scanning settings, so StopScanningSettings must be set before it
            // is changed.
            get { return _vsapiSettings.Enabled; }
            set {
                if (value == _vsapiSettings.Enabled) {
                    return;
                }

                _vsapiSettings.Enabled = value;
                // The stop-scanning subset's Enabled always follows the main protection switch
                // whenever that switch is changed here.
                _stopScanningSettings.Enabled = value;
                InvokePropertyChanged(() => VirusProtectionTurnedOn);
            }
        }

        public string Title {
            get { return _title; }
            set {
                // Repeating the current title raises no notification.
                if (value == _title) {
                    return;
                }

                _title = value;
                InvokePropertyChanged(() => Title);
            }
        }

        public bool ScanAttachmentMessagesOnly {
            get { return _vsapiSettings.BackgroundScanningAttachmentMessagesOnly; }
            set {
                if (value == _vsapiSettings.BackgroundScanningAttachmentMessagesOnly) {
                    return;
                }

                _vsapiSettings.BackgroundScanningAttachmentMessagesOnly = value;    // Both properties of vsapi-settings are backed by a single internal field, so change _stopScanningSettings as well
                _stopScanningSettings.BackgroundScanningAttachmentMessagesOnly = value;

                InvokePropertyChanged(() => ScanAttachmentMessagesOnly);
            }
        }

        public ICommand ResetConfigurationToDefaultValues { get; private set; }

        #endregion

        #region Private staff

        private void UpdateStorageViewModels() {
            // Each of the two subsets can arrive first, so the lists are built only when both are
            // present.
            if (ExchangeStorages == null || GlobalExchangeStoreStates == null) {
                return;
            }

            // Each rebuild creates new list objects, so both PrivateStorages and PublicStorages
            // raise PropertyChanged.
            PrivateStorages = new CheckableItemsListViewModel(
                ResourcesStringsResourceProviderHelper.GetString_AvSettings_AllStorages(ResourceProvider),
                GetExchangeStorageViewModels(ExchangeStoreType.Private));

            PublicStorages = new CheckableItemsListViewModel(
                ResourcesStringsResourceProviderHelper.GetString_AvSettings_AllMailBoxes(ResourceProvider),
                GetExchangeStorageViewModels(ExchangeStoreType.Public));
        }

        /// <summary>
        /// Builds one check-box item per store of the given type. Each item's callback keeps the
        /// store's position in the full Stores list.
        /// </summary>
        private IEnumerable<CheckableItemViewModel> GetExchangeStorageViewModels(ExchangeStoreType storageType) {
            var stores = ExchangeStorages.Stores;

            // Example: for stores [Private A, Public B, Private C] and type Private, this yields
            // the indexes 0 and 2.
            var indexes = stores
                .Select((store, index) => new { Index = index, Store = store })
                .Where(item => item.Store.StoreType == storageType)
                .Select(item => item.Index);

            // The result is a deferred LINQ sequence: store names and check states are read each
            // time it is enumerated, not when it is created.
            return indexes
                    .Select(index => new { index, store = stores[index] })
                    .Select(e => new CheckableItemViewModel(
                        isChecked => SetVirusScanEnabled(stores, e.index, isChecked),
                        e.store.DisplayName,
                        IsVirusScanEnabledForStore(e.store)));
        }

        private bool IsVirusScanEnabledForStore(IExchangeStore store) {
            // The initial check state comes from the global store states, not from the store
            // object itself.
            return GlobalExchangeStoreStatesHelper.IsScanningEnabledForStore(GlobalExchangeStoreStates, store);
        }

        private void SetVirusScanEnabled(IList<IExchangeStore> stores, int index, bool newValue) {
            // The subset type manager is passed along with the store, so the helper can update the
            // global store states for that store.
            GlobalExchangeStoreStatesHelper.SetScanningEnabledForStore(GlobalExchangeStoreStates, _subsetTypeManager, stores[index], newValue);
        }

        #endregion
    }
}
