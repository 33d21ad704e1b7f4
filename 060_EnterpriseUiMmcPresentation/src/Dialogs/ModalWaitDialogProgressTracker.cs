/*
 * Progress view model for a long operation: the UI is first blocked by an invisible wait-cursor
 * form, and once the display delay has passed a modal dialog hosting the given view is shown. Both
 * lockers are created and locked through Send calls to the synchronization context, and
 * ReportCompletion posts their unlocking. If that unlock runs before the delay ends, the visible
 * dialog's locker goes straight to Unlocked and its Lock returns without showing it. CurrentStage,
 * TotalWork and WorkProcessed raise PropertyChanged only when the value really changes.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Helpers;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class ModalWaitDialogProgressTracker : ViewModelBase, IStoppableProgressTracker
	{
		private readonly CommandSkeleton _stopImmediatelyCommand;
		private readonly ISynchronizationContext _synchronizationContext;
		private IUiLocker _autoUnlockingLocker;
		private string _currentStage;
		private IUiLocker _dialogPresentingLocker;
		/// <summary>
		/// Starts with a no-op handler so the stop command can invoke it without a null check.
		/// </summary>
		private event Action _stopRequested = Enterprise.Common.Actions.DoNothing;
		private int _totalWork;
		private int _workProcessed;
		private bool _shouldStop;

		public ModalWaitDialogProgressTracker(IDelayedJobExecuter delayedJobExecuter, string operationTitle,
		                                      bool canCancel, TimeSpan displayDelay,
		                                      ISynchronizationContext synchronizationContext, UIElement progressTrackerView)
		{
			AdvancedGuard.CheckValuesNotNull(new
			                                 	{
			                                 		delayedJobExecuter,
			                                 		operationTitle,
			                                 		synchronizationContext,
			                                 		progressTrackerView
			                                 	});

			_synchronizationContext = synchronizationContext;
			CanCancel = canCancel;
			// Execute marks the tracker stopped before notifying subscribers, so handlers already
			// see ShouldStop as true, and CanExecute is false from then on.
			_stopImmediatelyCommand = new CommandSkeleton(() =>
			                                              	{
			                                              		ShouldStop = true;
			                                              		_stopRequested();
			                                              	}, () => (!ShouldStop));

			// Send runs the creation of the lockers and forms on the context's thread, so both
			// lockers exist once the constructor returns.
			ExecuteInUiThread(() =>
			                  	{
			                  		_autoUnlockingLocker = new AutoUnlockingUiLocker(displayDelay, delayedJobExecuter,
			                  		                                                 synchronizationContext);
			                  		_dialogPresentingLocker = new ModalDialogUiLocker(CreateWindowsFormHostingWpfView(operationTitle,
			                  		                                                                                 progressTrackerView));
			                  	});
		}

		private WindowsFormHostingWpfView CreateWindowsFormHostingWpfView(string operationTitle,
		                                                                  UIElement progressTrackerView)
		{
			var dialog = new WindowsFormHostingWpfView(operationTitle)
			             	{
			             		View = progressTrackerView,
			             	};

			if (!CanCancel)
			{
				dialog.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			}

			return dialog;
		}

		public bool CanCancel { get; private set; }

		public ICommand StopImmediatelyCommand
		{
			get { return _stopImmediatelyCommand; }
		}

		public void ShowDialog()
		{
			// Order matters: the first Lock runs the invisible form's modal wait until its delay
			// expires or it is unlocked, and only then does the second Lock show the visible
			// dialog, which stays up until it is unlocked or closed.
			ExecuteInUiThread(() =>
			                  	{
			                  		_autoUnlockingLocker.Lock();
			                  		_dialogPresentingLocker.Lock();
			                  	});
		}

		private void ExecuteInUiThread(Action action)
		{
			_synchronizationContext.Send(action);
		}

		public event Action StopRequested
		{
			add { _stopRequested += value; }

			remove { _stopRequested -= value; }
		}

		public bool ShouldStop
		{
			get { return _shouldStop; }
			set
			{
				if (value == _shouldStop)
				{
					return;
				}

				_shouldStop = value;
				// Lets a bound stop button disable itself once stopping has been requested.
				_stopImmediatelyCommand.RaiseCanExecuteChanged();
			}
		}

		public string CurrentStage
		{
			get { return _currentStage; }
			set
			{
				if (value == _currentStage)
				{
					return;
				}

				_currentStage = value;
				InvokePropertyChanged(() => CurrentStage);
			}
		}

		public int TotalWork
		{
			get { return _totalWork; }
			set
			{
				if (value == _totalWork)
				{
					return;
				}

				_totalWork = value;
				InvokePropertyChanged(() => TotalWork);
			}
		}

		public int WorkProcessed
		{
			get { return _workProcessed; }
			set
			{
				if (value == _workProcessed)
				{
					return;
				}

				_workProcessed = value;
				InvokePropertyChanged(() => WorkProcessed);
			}
		}

		public void ReportCompletion()
		{
			// The invisible locker is unlocked first; a locker that was never locked is marked
			// Unlocked, so its later Lock returns at once.
			_synchronizationContext.Post(() =>
			                             	{
			                             		_autoUnlockingLocker.Unlock();
			                             		_dialogPresentingLocker.Unlock();
			                             	});
		}

		public void Dispose()
		{
			// Each locker's Dispose unlocks it first, closing any form still shown.
			_autoUnlockingLocker.Dispose();
			_dialogPresentingLocker.Dispose();
		}
	}
}
