/*
 * Event data carrying one PollResult, passed through Guard.GetNotNull and stored once at
 * construction.
 */
using System;
using Enterprise.Common;
using Updater.Service;

namespace Updater.BusinessRules
{
	public class PollEventArgs : EventArgs
	{
		public PollEventArgs(PollResult pollResult)
		{
			PollResult = Guard.GetNotNull(pollResult, "pollResult");
		}

		public PollResult PollResult { get; private set; }
	}
}
