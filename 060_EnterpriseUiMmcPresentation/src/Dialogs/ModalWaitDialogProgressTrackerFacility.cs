/*
 * Factory and runner for modal wait-dialog progress trackers that all share one synchronization
 * context, delayed job executer and display delay. CreateProgressTracker builds the view and the
 * tracker and binds the view to the tracker. RunProgressTracker then shows it, so a tracker must
 * be created here before it can be run.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class ModalWaitDialogProgressTrackerFacility : IStoppableProgressTrackerFacility
	{
		private readonly ISynchronizationContext _synchronizationContext;
		private readonly IDelayedJobExecuter _delayedJobExecuter;
		private readonly TimeSpan _displayDelay;

		public ModalWaitDialogProgressTrackerFacility(ISynchronizationContext synchronizationContext,
		                                              IDelayedJobExecuter delayedJobExecuter, TimeSpan displayDelay)
		{
			AdvancedGuard.CheckValuesNotNull(new {synchronizationContext, delayedJobExecuter});
			_synchronizationContext = synchronizationContext;
			_delayedJobExecuter = delayedJobExecuter;
			_displayDelay = displayDelay;
		}

		public IStoppableProgressTracker CreateProgressTracker(string operationTitle, bool canCancel)
		{
			var progressTrackerView = new ModalWaitDialogProgressTrackerView();
			var modalWaitDialogProgressTracker = new ModalWaitDialogProgressTracker(_delayedJobExecuter, operationTitle,
			                                                                        canCancel, _displayDelay, _synchronizationContext,
			                                                                        progressTrackerView);
			// Makes the tracker the view's DataContext, so XAML bindings resolve against it.
			progressTrackerView.DataContext = modalWaitDialogProgressTracker;
			return modalWaitDialogProgressTracker;
		}

		public void RunProgressTracker(IStoppableProgressTracker progressTracker)
		{
			var modalWaitDialogProgressTracker = progressTracker as ModalWaitDialogProgressTracker;
			// Only trackers of the type this facility creates can be run; any other implementation
			// fails the guard before anything is shown.
			Guard.CheckTrue(modalWaitDialogProgressTracker != null,
			                "progressTracker should be an instance of MmcWaitDialogProgressTracker.");
			modalWaitDialogProgressTracker.ShowDialog();
		}
	}
}
