using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.TaskManaging;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// View model for the button that provides switching of antivirus scanning.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506")]
    public class AntivirusScanningTogglerViewModel : ViewModelBase
    {
        #region Dependencies

        private readonly IAsyncRemoteTaskOperator _scanningTask;
        private readonly IGeneralErrorPresenter _errorPresenter;
        private readonly IResourceProvider _resourceProvider;

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusScanningTogglerViewModel"/> class.
        /// </summary>
        public AntivirusScanningTogglerViewModel(
            IAsyncRemoteTaskOperator scanningTask,
            IGeneralErrorPresenter errorPresenter,
            IResourceProvider resourceProvider)
        {
            // All three dependencies are required; the subscriptions and resource lookups below
            // use them at once.
            AdvancedGuard.CheckValuesNotNull(scanningTask, errorPresenter, resourceProvider);

            _scanningTask = scanningTask;
            _errorPresenter = errorPresenter;
            _resourceProvider = resourceProvider;

            // Subscribing in the constructor ties the command's label and target to the remote
            // task state from the start. There is no matching unsubscribe, so the task keeps this
            // view model alive.
            _scanningTask.TaskStateUpdated += NotifyUpdatingStateChange;
            // Only failures of the run operation are shown to the user; abort failures are not
            // subscribed here.
            _scanningTask.Run.OperationFailed += OnRequestRunUpdateError;

            // Start is the initial state until the first task state update arrives.
            _toggleScanningCommandName = _resourceProvider.GetString_AvSettings_BgStartNow();
            _scanningToggler = StartScanning;

            // The lambda reads _scanningToggler on each invocation, so reassigning the delegate in
            // NotifyUpdatingStateChange switches the command between start and abort without
            // recreating it.
            ToggleScanningCommand = new CommandSkeleton(
                () => _scanningToggler());
        }

        #endregion

        #region Extended/Transparent properties

        /// <summary>
        /// Gets or sets the name of the scanning toggle command.
        /// </summary>
        /// <value>The name of the scanning toggle command.</value>
        public string ToggleScanningCommandName
        {
            get { return _toggleScanningCommandName;  }
            set
            {
                if (value == _toggleScanningCommandName)
                {
                    return;
                }
                _toggleScanningCommandName = value;
                InvokePropertyChanged(() => ToggleScanningCommandName);
            }
        }

        /// <summary>
        /// Gets or sets the background scanning status string.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set
            {
                if (value == _status)
                {
                    return;
                }
                _status = value;
                InvokePropertyChanged(() => Status);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the status of background scan will be visible.
        /// </summary>
        public bool StatusVisible
        {
            get { return _statusVisible; }
            set
            {
                if (value == _statusVisible)
                {
                    return;
                }
                _statusVisible = value;
                InvokePropertyChanged(() => StatusVisible);
            }
        }

        #endregion

        #region Data binding properties

        /// <summary>
        /// Gets the command that provides switching scanning intent.
        /// </summary>
        /// <value>The toggle scanning command.</value>
        public ICommand ToggleScanningCommand { get; private set; }

        #endregion

        #region Backing fields

        private string _toggleScanningCommandName;
        private string _status;
        private bool _statusVisible;

        private Action _scanningToggler;

        #endregion

        #region Data commands invocations implementation

        private void StartScanning()
        {
            _scanningTask.Run.Execute();
        }

        private void AbortScanning()
        {
            _scanningTask.Abort.Execute();
        }

        /// <summary>
        /// Pending and Running both count as running, so the button aborts. Stopped resets
        /// it to start. Any other execution state leaves the toggler, label and status as they
        /// were.
        /// </summary>
        protected virtual void NotifyUpdatingStateChange(object sender, TaskStateUpdatedEventArgs arg)
        {
            var taskState = arg.TaskState;

            switch (taskState.ExecutionState)
            {
                case Enterprise.Scheduling.ExecutionState.Pending:
                case Enterprise.Scheduling.ExecutionState.Running:
                    // The delegate is swapped before the label changes, so a click that arrives
                    // after the new label is shown already goes to the matching action.
                    _scanningToggler = AbortScanning;
                    ToggleScanningCommandName = _resourceProvider.GetString_AvSettings_BgStopNow();
                    Status = _resourceProvider.GetString_AvSettings_BgScanIsInProcess();
                    StatusVisible = true;
                    break;
                case Enterprise.Scheduling.ExecutionState.Stopped:
                    _scanningToggler = StartScanning;
                    // Hiding the status before clearing its text avoids briefly showing an empty
                    // status line.
                    StatusVisible = false;
                    Status = String.Empty;
                    ToggleScanningCommandName = _resourceProvider.GetString_AvSettings_BgStartNow();
                    break;
            }
        }

        #endregion

        #region Display logic implementation

        protected virtual void OnRequestRunUpdateError(Exception exception)
        {
            _errorPresenter.PresentError(exception);
        }

        #endregion
    }
}
