/*
 * Event data carrying one PhaseStatus, set once in the constructor.
 */
using System;

namespace Updater.BusinessRules
{
	public class PhaseEventArgs : EventArgs
	{
		public PhaseEventArgs(PhaseStatus status)
		{
			Status = status;
		}

		public PhaseStatus Status { get; private set; }
	}
}
