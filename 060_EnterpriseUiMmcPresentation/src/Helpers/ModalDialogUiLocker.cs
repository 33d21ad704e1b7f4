/*
 * Blocks the UI by showing a form modally: Lock shows it and returns when it closes, and Unlock or
 * the form's Closing event ends the lock. States go Start, Locked, Unlocked, or straight from
 * Start to Unlocked, so an unlock before locking makes the later Lock return without showing
 * anything.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Helpers
{
	/// <summary>
	/// Facility that can lock and unlock portion of the user interface.
	/// </summary>
	public class ModalDialogUiLocker : IUiLocker
	{
		private readonly Form _displayingDialog;
		private LockerState _lockerState;
		private bool _isDisposed;

		public ModalDialogUiLocker(Form displayingDialog)
		{
			AdvancedGuard.CheckValuesNotNull(new {displayingDialog});

			_displayingDialog = displayingDialog;
			_displayingDialog.Closing += (_, __) => Unlock();
		}

		#region IUiLocker Members

		public void Lock()
		{
			CheckDisposed();

			// A second Lock while locked is an invariant violation.
			Guard.CheckTrue<InvariantViolationException>(_lockerState != LockerState.Locked,
			                                             () => new InvariantViolationException("Locker can be locked only once."));

			if (_lockerState == LockerState.Unlocked)
			{
				return;
			}

			_lockerState = LockerState.Locked;
			OnLocked();

			// OnLocked may already have unlocked, in which case the form is not shown.
			if (_lockerState == LockerState.Locked)
			{
				_displayingDialog.ShowDialog();
			}
		}

		public void Unlock()
		{
			if (_lockerState == LockerState.Unlocked)
			{
				return;
			}

			CheckDisposed();

			LockerState previousState = _lockerState;
			_lockerState = LockerState.Unlocked;

			// Only a shown form is closed; from Start the state just becomes Unlocked.
			if (previousState == LockerState.Locked)
			{
				_displayingDialog.Close();
			}
		}

		public virtual void Dispose()
		{
			Unlock();
			_isDisposed = true;
			_displayingDialog.Dispose();
		}

		protected virtual void OnLocked()
		{
		}

		#endregion

		private void CheckDisposed()
		{
			Guard.CheckFalse<ObjectDisposedException>(_isDisposed, () => new ObjectDisposedException(GetType().Name));
		}

		private enum LockerState
		{
			Start,
			Locked,
			Unlocked,
		}
	}
}
