/*
 * Modal locker over an invisible form that unlocks itself. Locking schedules a delayed job that,
 * after the given period, unlocks on the synchronization context, which ends the modal wait unless
 * it was already unlocked.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.Presentation.Dialogs;

namespace Enterprise.Ui.Mmc.Presentation.Helpers
{
	public sealed class AutoUnlockingUiLocker : ModalDialogUiLocker
	{
		private readonly TimeSpan _lockInterval;
		private readonly IDelayedJobExecuter _delayedJobExecuter;
		private readonly ISynchronizationContext _synchronizationContext;

		public AutoUnlockingUiLocker(TimeSpan unlockPeriod, IDelayedJobExecuter delayedJobExecuter,
		                             ISynchronizationContext synchronizationContext) : base(new InvisibleForm())
		{
			AdvancedGuard.CheckValuesNotNull(new {delayedJobExecuter, synchronizationContext});
			_delayedJobExecuter = delayedJobExecuter;
			_synchronizationContext = synchronizationContext;
			_lockInterval = unlockPeriod;
		}

		protected override void OnLocked()
		{
			// Runs from Lock just before the form is shown, so the period starts at locking.
			_delayedJobExecuter.AddDelayedJob(_lockInterval, () => _synchronizationContext.Send(base.Unlock));
		}
	}
}
