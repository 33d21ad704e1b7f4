/*
 * View model behind the logging settings page. It edits an ILoggerSettings object that is swapped
 * in through LoggerSettings, and OnModelChange rebuilds everything derived from that object. From
 * a fixed list of component ids it builds one category view model per category, dropping
 * feature-dependent ones whose feature is not deployed. It derives a Minimal or Custom level from
 * whether any category is enabled, and picking Minimal disables all enabled categories. During
 * batch loading, model changes are held back until OnBatchLoaded, so the rebuild happens once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.BatchLoading;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.ViewModel
{
    public sealed class LoggingViewModel : ViewModelBase, IBatchLoadable
    {
        private readonly IResourceProvider _resourceProvider;
        private readonly IResourceProvider _categoryLocalizer;
        private ILoggerSettings _loggerSettings;
        /// <summary>
        /// The level shown in the UI. It is not stored in the settings: EvaluateIsMinimalLogging
        /// recomputes it from the categories, and the user changes it through LogLevel.
        /// </summary>
        private LogLevel _logLevel;
        private readonly IEnumerable<string> _allComponentIds;
        private string _installationPath;
        private readonly string _logFolderRelativePath;
        /// <summary>
        /// Maps a category id to the component id of the feature that category needs; categories
        /// not listed here are always shown.
        /// </summary>
        private readonly IDictionary<string, string> _featureDependentCategories;
        /// <summary>
        /// True between OnStartBatchLoading and OnBatchLoaded; while it is set, OnModelChange
        /// returns without doing anything.
        /// </summary>
        private bool _isBatchLoading;

        public LoggingViewModel(IResourceProvider categoryLocalizer, IResourceProvider resourceProvider, IEnumerable<string> allComponentIds, IDictionary<string, string> featureDependentCategories, string logFolderRelativePath)
        {
            AdvancedGuard.CheckValuesNotNull(new { categoryLocalizer, resourceProvider, allComponentIds, logFolderRelativePath, featureDependentCategories });

            _categoryLocalizer = categoryLocalizer;
            _resourceProvider = resourceProvider;
            _allComponentIds = allComponentIds;
            _logFolderRelativePath = logFolderRelativePath;
            _featureDependentCategories = featureDependentCategories;

            // Subscribers to CustomizeLoggingLevelsRequested run first. The level is then
            // recomputed, because they may have enabled or disabled categories.
            CustomizeLoggingLevels = new CommandSkeleton(() =>
                                                             {
                                                                 CustomizeLoggingLevelsRequested();
                                                                 EvaluateIsMinimalLogging();
                                                             });

            // Only the selector is given here; the settings object it reads is supplied later by
            // OnModelChange.
            FileSizeLimit = new SubsetRangedIntValueViewModel<ILoggerSettings>(subset => subset.FileSizeLimitInMb);
            
            // default: show email notifications and log rolling according to the settings
            IsEmailNotificationVisibile = true;
            IsLogRollingVisibile = true;
        }

        public ILoggerSettings LoggerSettings
        {
            get { return _loggerSettings; }
            // A new settings object rebuilds the categories and derived values unless a batch load
            // is running, because existing category view models still hold the old object.
            set { _loggerSettings = value; OnModelChange(); }
        }

        public IDeploymentInformation DeploymentInformation
        {
            private get;
            set;
        }

        public IServerInformationSubset ServerInformationSubset
        {
            set
            {
                // Only the installation path is kept, and the subset must be non-null. LogFolder
                // is then announced as changed.
                _installationPath = Guard.GetNotNull(value, "value").InstallationPath;
                InvokePropertyChanged(() => LogFolder);
            }
        }

        public string LogFolder
        {
            // Resolves the relative part against the installation path and normalizes it; for
            // example, C:\Product plus ..\Logs gives C:\Logs. ServerInformationSubset must be set
            // first, since Path.Combine throws on a null path.
            get { return Path.GetFullPath(Path.Combine(_installationPath, _logFolderRelativePath)); }
        }

        public string RollCondition
        {
            get { return EnumValueLocalizer.GetLocalizedValue(_loggerSettings.RollCondition, _resourceProvider); }
            set
            {
                // Maps the chosen text back to the enum through the same resource provider that
                // RollConditionValues uses, so the round trip matches.
                _loggerSettings.RollCondition = EnumValueLocalizer.GetValueFromLocalizedString<RollCondition>(value, _resourceProvider);
                InvokePropertyChanged(() => RollCondition);
            }
        }

        public IEnumerable<string> RollConditionValues
        {
            // Materialized with ToList, so the binding gets a fixed list holding one localized
            // name per RollCondition value.
            get { return Enterprise.Common.Helpers.FlaggedEnum.EnumExtensions.GetValues<RollCondition>().Select(condition => EnumValueLocalizer.GetLocalizedValue(condition, _resourceProvider)).ToList(); }
        }

        /// <summary>
        /// Starts with an empty handler, so the command can raise the event even when nothing has
        /// subscribed.
        /// </summary>
        public event Action CustomizeLoggingLevelsRequested = delegate { };

        public SubsetRangedIntValueViewModel<ILoggerSettings> FileSizeLimit { get; private set; }

        /// <summary>
        /// Returns the value of the minimal logging flag.
        /// </summary>
        public string LogLevel
        {
            get { return EnumValueLocalizer.GetLocalizedValue(_logLevel, _resourceProvider); }
            set
            {
                // Text taken from LogLevelValues is mapped back to the enum before the categories
                // are adjusted.
                _logLevel = EnumValueLocalizer.GetValueFromLocalizedString<LogLevel>(value, _resourceProvider);
                OnIsMinimalLoggingChanged();
            }
        }

        public IEnumerable<string> LogLevelValues
        {
            get { return Enterprise.Common.Helpers.FlaggedEnum.EnumExtensions.GetValues<LogLevel>().Select(level => EnumValueLocalizer.GetLocalizedValue(level, _resourceProvider)).ToList(); }
        }

        /// <summary>
        /// Gets or sets whether to send error messages from this configuration console to diagnostics team.
        /// </summary>
        public bool SendErrorMessages
        {
            get { return _loggerSettings.SendErrorMessages; }
            set
            {
                // An unchanged value neither touches the settings nor raises a notification.
                if (SendErrorMessages == value)
                    return;

                _loggerSettings.SendErrorMessages = value;
                InvokePropertyChanged(() => SendErrorMessages);
            }
        }

        public IEnumerable<LoggingCategorySettingViewModel> Categories { get; set; }

        /// <summary>
        /// Returns a command that will be executed when the user has requested to customize the logging 
        /// levels on the advanced panel.
        /// </summary>
        public System.Windows.Input.ICommand CustomizeLoggingLevels { get; set; }


        /// <summary>
        /// Gets or sets should the email notifications part be visible
        /// </summary>
        public bool IsEmailNotificationVisibile { get; set; }

        /// <summary>
        /// Gets or sets should the log rolling part be visible 
        /// </summary>
        public bool IsLogRollingVisibile { get; set; }

        public void OnStartBatchLoading()
        {
            _isBatchLoading = true;
        }

        /// <summary>
        /// Clears the flag and runs the deferred rebuild once, covering everything that was set
        /// during the batch.
        /// </summary>
        public void OnBatchLoaded()
        {
            _isBatchLoading = false;
            OnModelChange();
        }

        private void OnIsMinimalLoggingChanged()
        {
            // Choosing Minimal switches off every enabled category, which removes their ids from
            // the settings; choosing Custom leaves the categories as they are. Categories must
            // already have been built by OnModelChange.
            if (_logLevel == ViewModel.LogLevel.Minimal)
                foreach (var category in from category in Categories where category.Enabled select category)
                    category.Enabled = false;

            InvokePropertyChanged(() => LogLevel);
        }

        private void InitializeCategories()
        {

            // Creates one view model per available id, all sharing the current LoggerSettings,
            // sorted by localized description, which falls back to the id.
            Categories = from id in _allComponentIds
                         where IsCategoryAvailable(id)
                         select new LoggingCategorySettingViewModel(id, LoggerSettings, _categoryLocalizer)
                             into entry
                             orderby entry.CategoryDescription
                             select entry;

            // Without materializing, every enumeration would rerun the query and create new view
            // model instances, so bindings and loops would not see the same objects.
            Categories = Categories.ToArray(); //avoid repeated enumeration
        }

        private bool IsCategoryAvailable(string categoryId)
        {
            // Categories without a feature dependency are shown regardless of what is deployed.
            if (!_featureDependentCategories.ContainsKey(categoryId))
            {
                return true;
            }

            // Only feature-dependent categories need DeploymentInformation, and this guard fails
            // if it has not been set.
            var deploymentInformation = AdvancedGuard.GetNotNullProperty(() => DeploymentInformation);

            if (_featureDependentCategories.ContainsKey(categoryId))
            {
                // A category is available only when the deployment lists a component whose id
                // equals the mapped feature id. For example, with Reports mapped to
                // ReportingFeature and deployed components Core and ReportingFeature, Reports is
                // shown.
                return deploymentInformation.Components.Select(component => component.ComponentId).Any(componentId => componentId == _featureDependentCategories[categoryId]);
            }

            return false;
        }

        private void OnModelChange()
        {
            if (_isBatchLoading)
                return;

            // Order matters: the file size limit and the categories are pointed at the current
            // settings first, the level is then derived from the new categories, and only after
            // that are all properties announced.
            FileSizeLimit.UpdatePropertySource(_loggerSettings);
            InitializeCategories();
            EvaluateIsMinimalLogging();
            OnPropertiesChanged();
        }

        /// <summary>
        /// Evaluates if logging has been set to minimal.
        /// </summary>
        private void EvaluateIsMinimalLogging()
        {
            // Minimal when no category is enabled, Custom when at least one is; an empty category
            // list gives Minimal.
            _logLevel = Categories.FirstOrDefault(category => category.Enabled) == null ? ViewModel.LogLevel.Minimal : ViewModel.LogLevel.Custom;
            InvokePropertyChanged(() => LogLevel);
}
    }
}
