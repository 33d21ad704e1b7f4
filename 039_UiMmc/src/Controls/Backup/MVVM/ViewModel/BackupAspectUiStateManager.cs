/*
 * Applies a fixed visibility and enablement layout to a backup view model whenever its
 * CurrentState changes. The constructor maps each of three states to a reaction and subscribes to
 * PropertyChanged, and only a CurrentState notification looks up the map. Ready shows and enables
 * the data parts and hides the error details. WaitingForData only disables navigation and the
 * grid. Error hides the data parts and fills and shows the error details from the state's
 * exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
    public class BackupAspectUiStateManager
    {
        private readonly IResourceProvider _resourceProvider;
        private readonly Dictionary<BackupAspectViewState, Action<FilteredBackupDataViewModel>> _stateChangeReactions;

        public BackupAspectUiStateManager(FilteredBackupDataViewModel backupDataViewModel, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { backupDataViewModel, resourceProvider});

            _resourceProvider = resourceProvider;

            _stateChangeReactions = new Dictionary<BackupAspectViewState, Action<FilteredBackupDataViewModel>>
                {
                    { BackupAspectViewState.Ready, SwitchToNormalMode }, 
                    { BackupAspectViewState.WaitingForData, SwitchToDataWaitingMode}, 
                    { BackupAspectViewState.Error, SwitchToErrorMode },
                };

            backupDataViewModel.PropertyChanged += OnAspectPropertyChanged;
        }

        /// <summary>
        /// Ready re-enables what WaitingForData disabled and hides the error details that Error
        /// showed.
        /// </summary>
        public static void SwitchToNormalMode(FilteredBackupDataViewModel aspect)
        {
            Guard.CheckNotNull(aspect, "aspect");

            aspect.ErrorDetails.Visible = false;

            aspect.CustomFiltersEditor.Visible = true;
            aspect.PageNavigator.Visible = true;
            aspect.CurrentPageData.ViewModel.Visible = true;
            aspect.ConsolidatedProperties.Visible = true;
            aspect.RefreshCommandVisible = true;

            aspect.PageNavigator.Enabled = true;
            aspect.CurrentPageData.ViewModel.Enabled = true;
        }

        /// <summary>
        /// Visibility is left as it was. A wait after Ready keeps the grid shown but disabled, and
        /// a wait after Error keeps the error details shown.
        /// </summary>
        public static void SwitchToDataWaitingMode(FilteredBackupDataViewModel aspect)
        {
            Guard.CheckNotNull(aspect, "aspect");

            aspect.PageNavigator.Enabled = false;
            aspect.CurrentPageData.ViewModel.Enabled = false;
        }

        public void SwitchToErrorMode(FilteredBackupDataViewModel aspect)
        {
            Guard.CheckNotNull(aspect, "aspect");

            aspect.CustomFiltersEditor.Visible = false;
            aspect.PageNavigator.Visible = false;
            aspect.CurrentPageData.ViewModel.Visible = false;
            aspect.ConsolidatedProperties.Visible = false;
            aspect.RefreshCommandVisible = false;

            // Error mode needs the state to carry an exception. A null exception fails this guard
            // after the data parts are already hidden.
            var exception = aspect.CurrentState.GetException();
            Guard.CheckNotNull(exception, "exception");

            var humanReadable = exception as HumanReadableException;
            // A HumanReadableException supplies its own message and keeps the technical details
            // hidden. Any other exception gets the generic error pane header and shows its full
            // ToString() text.
            aspect.ErrorDetails.Message = humanReadable != null ? humanReadable.Message : _resourceProvider.GetString_ErrorPane_Header();
            aspect.ErrorDetails.ExceptionDetails = exception.ToString();
            aspect.ErrorDetails.ShowExceptionDetails = humanReadable == null;
            aspect.ErrorDetails.Visible = true;
        }

        private void OnAspectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CurrentState")
            {
                return;
            }

            // The sender must be a FilteredBackupDataViewModel, or this cast throws.
            var data = (FilteredBackupDataViewModel) sender;
            var state = data.CurrentState;

            // A state with no entry in the map makes the indexer throw KeyNotFoundException.
            _stateChangeReactions[state](data);
        }
    }
}
