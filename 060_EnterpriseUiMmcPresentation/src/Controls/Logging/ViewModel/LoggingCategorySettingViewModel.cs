/*
 * Shows one logging category as a checkbox. Enabled reads and edits whether the category id is in
 * the settings' MaximumLoggingEnabledComponents list, and CategoryDescription gives the category's
 * localized name. All state lives in the shared settings object, so several view models over the
 * same settings see each other's changes.
 */
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.ViewModel
{
    public sealed class LoggingCategorySettingViewModel : ViewModelBase
    {
        private readonly string _categoryId;
        private readonly ILoggerSettings _loggerSettings;
        private readonly IResourceProvider _resourceProvider;

        public LoggingCategorySettingViewModel(string categoryId, ILoggerSettings loggerSettings, IResourceProvider stringResolver)
        {
            _categoryId = Guard.GetNotNull(categoryId, "categoryId");
            _loggerSettings = Guard.GetNotNull(loggerSettings, "loggerSettings");
            _resourceProvider = stringResolver;
        }

        /// <summary>
        /// Returns whether logging is enabled for this loggin category.
        /// </summary>
        public bool Enabled
        {
            // Whether the id is in the list is the whole state; nothing is cached here.
            get { return _loggerSettings.MaximumLoggingEnabledComponents.Contains(_categoryId); }
            set
            {
                const bool wasCheckedBefore = true;
                // False removes the id, and true adds it only if it is missing, so the list holds
                // no duplicates. The change is announced in both cases, even when the list did not
                // change.
                if (value == false)
                    _loggerSettings.MaximumLoggingEnabledComponents.Remove(_categoryId);
                else if (value == wasCheckedBefore)
                {
                    if (!_loggerSettings.MaximumLoggingEnabledComponents.Contains(_categoryId))
                        _loggerSettings.MaximumLoggingEnabledComponents.Add(_categoryId);
                }

                InvokePropertyChanged(() => Enabled);
            }
        }

        /// <summary>
        /// Returns the descriptor of the logging category.
        /// </summary>
        public string CategoryDescription
        {
            // Falls back to the raw id when no localized string is found, so an id with no
            // resource entry is shown as itself.
            get { return _resourceProvider.GetString(_categoryId) ?? _categoryId; }
        }
    }
}
