/*
 * Backs an updater task page, exposing update source, schedule, progress and the last update
 * result to bindings. Subclasses supply the settings subset through UpdaterTaskSettings and push
 * results through LastUpdateStatus. The constructor subscribes to the update operator. Task state
 * events set ExecutionState, which together with the short-lived sending flag yields UpdateStatus.
 * Command, texts, brushes and progress visibility are all derived from UpdateStatus. Each change
 * to either input goes through OnUpdateStatusChanged, which refreshes bindings and the run
 * command's CanExecute.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Interop;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Remote;
using Enterprise.Scheduling.TimeZoneAwareScheduling;
using Enterprise.Ui.Mmc.Presentation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel;
using Enterprise.Ui.Mmc.Presentation.TaskManaging;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using UpdateStatus = Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel.UpdateStatus;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
	public abstract class BasesUpdateViewModel : ViewModelBase, IScheduleModel
	{
		/// <summary>
		/// Maps the subset's four schedule kinds to the view's kinds in both directions for
		/// ScheduleType. It covers the same four values listed in AllowedScheduleTypes.
		/// </summary>
		private static readonly OneToOneMapper<FrequentScheduleType, ScheduleTypes> SubsetSchedulesToViewModelSchedulesMapper =
			new OneToOneMapper<FrequentScheduleType, ScheduleTypes>()
				.DefineMapping(FrequentScheduleType.Periodical, ScheduleTypes.Periodically)
				.DefineMapping(FrequentScheduleType.SpecifiedDaysOfWeek, ScheduleTypes.DaysOfWeek)
				.DefineMapping(FrequentScheduleType.EveryDay, ScheduleTypes.Daily)
				.DefineMapping(FrequentScheduleType.Manual, ScheduleTypes.Manual);

		private readonly BasesUpdateViewModelArguments _basesUpdateViewModelArguments;
		private readonly bool _showRecordCount;
		private int _recordCount;
		private string _lastUpdateResult;
		/// <summary>
		/// True from RunUpdate until the delayed job clears it. While set, UpdateStatus reports
		/// SendingUpdateRequest whatever ExecutionState says.
		/// </summary>
		private bool _isSendingUpdateRequest;
		/// <summary>
		/// Last execution state received from TaskStateUpdated.
		/// </summary>
		private ExecutionState _executionState;
		private int _percentage;
		private LastUpdateState _lastUpdateState;

		/// <summary>
		/// Kept as CommandSkeleton rather than ICommand so that OnUpdateStatusChanged can call
		/// RaiseCanExecuteChanged on it.
		/// </summary>
		private readonly CommandSkeleton _runUpdateCommand;

		protected BasesUpdateViewModel(BasesUpdateViewModelArguments basesUpdateViewModelArguments, bool showRecordCount,
			BasesIssueDateViewModel basesIssueDateViewModel)
		{
			AdvancedGuard.CheckValuesNotNull(new { basesUpdateViewModelArguments, basesIssueDateViewModel });

			_basesUpdateViewModelArguments = basesUpdateViewModelArguments;
			_showRecordCount = showRecordCount;

			BasesIssueDateViewModel = basesIssueDateViewModel;

			// These two handlers are the only path by which task progress and run-request failures
			// reach this view model.
			_basesUpdateViewModelArguments.UpdateOperator.TaskStateUpdated += NotifyUpdatingStateChange;
			_basesUpdateViewModelArguments.UpdateOperator.Run.OperationFailed += OnRequestRunUpdateError;

			// The item gets its settings source later, when OnModelChanged calls
			// UpdatePropertySource.
			UserSpecifiedSource = new SubsetStringItemViewModel<IUpdaterTaskSettings>(settings => settings.UserSpecifiedSource,
				_basesUpdateViewModelArguments.Validator);

			// Created without a model; OnModelChanged assigns this object as its model.
			Schedule = new ScheduleViewModel(basesUpdateViewModelArguments.ResourceProvider);

			// Running is only allowed while the task reports Stopped; OnUpdateStatusChanged
			// re-raises CanExecuteChanged whenever that state moves.
			_runUpdateCommand = new CommandSkeleton(
				() => RunUpdate(_basesUpdateViewModelArguments.UpdateRequestedStateDuration),
				() => ExecutionState == ExecutionState.Stopped);
			AbortUpdateCommand = new CommandSkeleton(() => _basesUpdateViewModelArguments.UpdateOperator.Abort.Execute());
			// The folder picked in the dialog is written into UserSpecifiedSource.Value through
			// the callback.
			ShowChooseUpdateFolderDialog = new CommandSkeleton(() => _basesUpdateViewModelArguments.UserFolderRequester.RequestFolder(folderName => UserSpecifiedSource.Value = folderName));
		}

		public BasesIssueDateViewModel BasesIssueDateViewModel { get; set; }

		public string Title { get; set; }

		public ICommand RunUpdateCommand
		{
			get { return _runUpdateCommand; }
		}

		public ICommand AbortUpdateCommand { get; private set; }

		public ICommand ShowChooseUpdateFolderDialog { get; private set; }

		public Visibility RecordCountVisibility
		{
			get { return _showRecordCount ? Visibility.Visible : Visibility.Collapsed; }
		}

		#region UpdateSource

		/// <summary>
		/// Reads and writes the settings subset directly. UserSpecifiedSource is re-raised as well,
		/// so bindings that depend on it are re-evaluated when the policy changes.
		/// </summary>
		public UpdateSourceUsagePolicy UpdateSource
		{
			get { return UpdaterTaskSettings.UpdateSource; }
			set
			{
				UpdaterTaskSettings.UpdateSource = value;
				InvokePropertyChanged(() => UpdateSource);
				InvokePropertyChanged(() => UserSpecifiedSource);
			}
		}

		public SubsetStringItemViewModel<IUpdaterTaskSettings> UserSpecifiedSource { get; private set; }

		#endregion

		#region Record count

		public string RecordCountFormatted
		{
			// Group separators come from the current culture; 1234567 gives "1,234,567" in
			// English. Zero gives an empty string, because "#" drops insignificant zeros.
			get { return RecordCount.ToString("#,#"); }
		}

		public int RecordCount
		{
			get { return _recordCount; }
			set
			{
				// The equality guard keeps the two notifications from firing when the value is
				// unchanged.
				if (_recordCount == value)
					return;

				_recordCount = value;
				InvokePropertyChanged(() => RecordCount);
				InvokePropertyChanged(() => RecordCountFormatted);
			}
		}

		#endregion

		public ScheduleViewModel Schedule { get; private set; }

		/// <summary>
		/// The sending flag takes precedence over the task's state. The mapper is rebuilt on every
		/// read.
		/// </summary>
		public UpdateStatus UpdateStatus
		{
			get
			{
				if (IsSendingUpdateRequest)
					return UpdateStatus.SendingUpdateRequest;

				// Stopped shows the result of the last update instead of a live state; any
				// ExecutionState that is not mapped here goes to the mapper unhandled.
				return new OneToOneMapper<ExecutionState, UpdateStatus>()
					.DefineMapping(ExecutionState.Stopped, UpdateStatus.ResultReady)
					.DefineMapping(ExecutionState.Pending, UpdateStatus.Pending)
					.DefineMapping(ExecutionState.Running, UpdateStatus.Updating)
					.DefineMapping(ExecutionState.Aborting, UpdateStatus.Aborting)
					.Map(ExecutionState);
			}
		}

		private bool IsSendingUpdateRequest
		{
			get { return _isSendingUpdateRequest; }
			set
			{
				// Returning early on an unchanged value keeps OnUpdateStatusChanged, and so a full
				// refresh, limited to real transitions.
				if (value == _isSendingUpdateRequest)
					return;

				_isSendingUpdateRequest = value;
				OnUpdateStatusChanged();
			}
		}

		private ExecutionState ExecutionState
		{
			get { return _executionState; }
			set
			{
				if (value == _executionState)
					return;

				_executionState = value;
				OnUpdateStatusChanged();
			}
		}

		public int ProgressPercentageComplete
		{
			get { return _percentage; }
			set
			{
				if (_percentage == value)
					return;

				_percentage = value;
				InvokePropertyChanged(() => ProgressPercentageComplete);
			}
		}

		private LastUpdateState LastUpdateState
		{
			get { return _lastUpdateState; }
			set
			{
				if (_lastUpdateState == value)
					return;

				_lastUpdateState = value;
				InvokePropertyChanged(() => ShortLastUpdateResult);
				InvokePropertyChanged(() => LastUpdateResultBrush);
			}
		}

		public string LastUpdateResult
		{
			get { return _lastUpdateResult; }
			set
			{
				if (_lastUpdateResult == value)
					return;

				_lastUpdateResult = value;
				InvokePropertyChanged(() => LastUpdateResult);
			}
		}

		/// <summary>
		/// Only the four states listed have text. Any other value throws InvalidEnumValueException,
		/// and UpdateStatusText in ResultReady inherits that throw, so a new LastUpdateState member
		/// must be added here.
		/// </summary>
		public string ShortLastUpdateResult
		{
			get
			{
				switch (LastUpdateState)
				{
					case LastUpdateState.NoUpdatePerformed:
						return ResourceProvider.GetString_Update_NotPerformed();
					case LastUpdateState.UpdatedSuccessfully:
						return ResourceProvider.GetString_Update_Ok();
					case LastUpdateState.UpdatedWithFailure:
						return ResourceProvider.GetString_Update_Error();
					case LastUpdateState.CanceledByUser:
						return ResourceProvider.GetString_Update_CanceledByUser();
					default:
						throw new InvalidEnumValueException(LastUpdateState);
				}
			}
		}

		public Brush LastUpdateResultBrush
		{
			get
			{
				// Every state except UpdatedSuccessfully, including NoUpdatePerformed and CanceledByUser, is drawn red.
				return LastUpdateState == LastUpdateState.UpdatedSuccessfully
					? Brushes.Green
					: Brushes.Red;
			}
		}

		/// <summary>
		/// SendingUpdateRequest and Aborting yield a null command; IsEnabledUpdateCommand is also
		/// false for exactly those two.
		/// </summary>
		public ICommand UpdateCommand
		{
			get
			{
				switch (UpdateStatus)
				{
					case UpdateStatus.Pending:
					case UpdateStatus.Updating:
						return AbortUpdateCommand;

					case UpdateStatus.ResultReady:
						return RunUpdateCommand;

					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Aborting still shows the abort text and SendingUpdateRequest the update-now text, so the
		/// disabled button keeps its label. Any status not listed yields an empty string.
		/// </summary>
		public virtual string UpdateCommandText
		{
			get
			{
				switch (UpdateStatus)
				{
					case UpdateStatus.Pending:
					case UpdateStatus.Updating:
					case UpdateStatus.Aborting:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_Abort();

					case UpdateStatus.ResultReady:
					case UpdateStatus.SendingUpdateRequest:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_UpdateNow();
				}
				return string.Empty;
			}
		}

		public bool IsEnabledUpdateCommand
		{
			get
			{
				return UpdateStatus != UpdateStatus.SendingUpdateRequest
					&& UpdateStatus != UpdateStatus.Aborting;
			}
		}

		/// <summary>
		/// Only Updating shows the bar, Pending does not. Hidden keeps its layout space so the page
		/// doesn't shift.
		/// </summary>
		public Visibility ProgressBarVisibility
		{
			get { return UpdateStatus == UpdateStatus.Updating ? Visibility.Visible : Visibility.Hidden; }
		}

		public string UpdateStatusText
		{
			get
			{
				switch (UpdateStatus)
				{
					case UpdateStatus.Pending:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_UpdatePending();
					case UpdateStatus.ResultReady:
						return ShortLastUpdateResult;
					case UpdateStatus.SendingUpdateRequest:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_RequestingUpdate();
					case UpdateStatus.Updating:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_Updating();
					case UpdateStatus.Aborting:
						return _basesUpdateViewModelArguments.ResourceProvider.GetString_Update_UpdateAborting();
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Outside ResultReady the text is black. In ResultReady it takes the green or red of the
		/// last result.
		/// </summary>
		public Brush UpdateStatusForeground
		{
			get
			{
				if (UpdateStatus == UpdateStatus.ResultReady)
					return LastUpdateResultBrush;
				return Brushes.Black;
			}
		}

		/// <summary>
		/// The flag is raised before Run executes, so the page shows the requesting state at once.
		/// It is cleared only by time, not by the operator. With a duration of 2 s, the status
		/// stays SendingUpdateRequest for about 2 s and then falls back to the mapped
		/// ExecutionState. Failures reported through Run.OperationFailed reach
		/// OnRequestRunUpdateError.
		/// </summary>
		private void RunUpdate(TimeSpan updateRequestedStateDuration)
		{
			IsSendingUpdateRequest = true;

			_basesUpdateViewModelArguments.DelayedExecuter.AddDelayedJob(updateRequestedStateDuration,
				() => IsSendingUpdateRequest = false);
			_basesUpdateViewModelArguments.UpdateOperator.Run.Execute();
		}


		/// <summary>
		/// The getter maps the subset value forward and the setter maps it backward. Neither raises
		/// ScheduleTypeChanged nor a property notification here.
		/// </summary>
		public ScheduleTypes ScheduleType
		{
			get { return SubsetSchedulesToViewModelSchedulesMapper.Map(UpdaterTaskSettings.ScheduleType); }
			set { UpdaterTaskSettings.ScheduleType = SubsetSchedulesToViewModelSchedulesMapper.MapBackward(value); }
		}

		public ScheduleTypes AllowedScheduleTypes
		{
			get
			{
				return ScheduleTypes.Manual
				       | ScheduleTypes.Periodically
				       | ScheduleTypes.Daily
				       | ScheduleTypes.DaysOfWeek;
			}
		}

		/// <summary>
		/// With console-local conversion on, a new decorator around the subset schedule and the
		/// current time provider is created on every read. Otherwise the subset's own schedule is
		/// returned.
		/// </summary>
		public IEveryDaySchedule EveryDaySchedule
		{
			get
			{
				if (!_basesUpdateViewModelArguments.ConvertScheduleTimeToLocalConsoleTime)
					return UpdaterTaskSettings.EveryDaySchedule;

				return new EveryDayScheduleLocalTimeDecorator(UpdaterTaskSettings.EveryDaySchedule,
					_basesUpdateViewModelArguments.CurrentTimeProvider);
			}
		}

		/// <summary>
		/// Weekly, monthly and one-time schedules are outside AllowedScheduleTypes, and reading any
		/// of them throws NotSupportedException.
		/// </summary>
		public IWeeklySchedule WeeklySchedule
		{
			get { throw new NotSupportedException(); }
		}

		public IMonthlySchedule MonthlySchedule
		{
			get { throw new NotSupportedException(); }
		}

		public IDaysOfWeekSchedule DaysOfWeekSchedule
		{
			get
			{
				if (!_basesUpdateViewModelArguments.ConvertScheduleTimeToLocalConsoleTime)
					return UpdaterTaskSettings.DaysOfWeekSchedule;

				return new DaysOfWeekScheduleLocalTimeDecorator(UpdaterTaskSettings.DaysOfWeekSchedule,
					_basesUpdateViewModelArguments.CurrentTimeProvider);
			}
		}

		/// <summary>
		/// Returned as is, with no local-time decorator even when conversion is on.
		/// </summary>
		public IPeriodicalScheduleSubset PeriodicalSchedule
		{
			get { return UpdaterTaskSettings.PeriodicalSchedule; }
		}

		public IOnceRunSchedule OnceRunSchedule
		{
			get { throw new NotSupportedException(); }
		}

		public event Action ScheduleTypeChanged;

		protected IResourceProvider ResourceProvider
		{
			get { return _basesUpdateViewModelArguments.ResourceProvider; }
		}

		/// <summary>
		/// Dereferenced by UpdateSource, ScheduleType and the schedule getters, so it must be
		/// non-null before those are read.
		/// </summary>
		protected abstract IUpdaterTaskSettings UpdaterTaskSettings
		{
			get;
		}

		/// <summary>
		/// Write-only, and the value must not be null since its members are read directly. A
		/// missing ResultCode gives the unknown-status text; otherwise the code's localized enum
		/// name is used.
		/// </summary>
		protected IUpdateStatus LastUpdateStatus
		{
			set
			{
				BasesIssueDateViewModel.BaseIssueDate = value.IssueDate;
				LastUpdateState = value.Status;
				LastUpdateResult = value.ResultCode.HasValue
					? EnumValueLocalizer.GetLocalizedValue(value.ResultCode.Value, _basesUpdateViewModelArguments.ResourceProvider)
					: ResourceProvider.GetString_Update_UnknownStatus();
			}
		}

		/// <summary>
		/// Order matters. The schedule and the source item are pointed at the current settings
		/// first, and only then are all bindings refreshed, so bindings never read stale sources.
		/// UpdaterTaskSettings must already return the new settings when this runs.
		/// </summary>
		protected virtual void OnModelChanged()
		{
			Schedule.Model = this;

			UserSpecifiedSource.UpdatePropertySource(UpdaterTaskSettings);

			OnPropertiesChanged();
		}

		/// <summary>
		/// Percentage is read only when execution XML is present; otherwise the previous value
		/// stays. It is set before ExecutionState so that it is current when the status-change
		/// refresh fires.
		/// </summary>
		protected virtual void NotifyUpdatingStateChange(object sender, TaskStateUpdatedEventArgs arg)
		{
			TaskState taskState = arg.TaskState;

			if (taskState.SpecificExecutionInformationXml != null)
				ProgressPercentageComplete =
					_basesUpdateViewModelArguments.XmlSerializerProvider.Deserialize<ProgressInfo>(
						arg.TaskState.SpecificExecutionInformationXml).Percentage;

			ExecutionState = arg.TaskState.ExecutionState;
		}

		/// <summary>
		/// The exception message fills the localized template's placeholder. The sending flag is
		/// left to expire through its delayed job.
		/// </summary>
		protected virtual void OnRequestRunUpdateError(Exception exception)
		{
			LastUpdateState = LastUpdateState.UpdatedWithFailure;
			LastUpdateResult = String.Format(ResourceProvider.GetString_Update_ErrorRequestingUpdate(), exception.Message);
		}

		/// <summary>
		/// Refreshes all bindings, raises UpdateStatus explicitly, and re-queries the run command's
		/// CanExecute, which depends on ExecutionState.
		/// </summary>
		protected virtual void OnUpdateStatusChanged()
		{
			OnPropertiesChanged();
			InvokePropertyChanged(() => UpdateStatus);
			_runUpdateCommand.RaiseCanExecuteChanged();
		}
	}
}
