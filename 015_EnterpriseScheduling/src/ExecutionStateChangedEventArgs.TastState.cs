/*
 * Event data pairing a task id with its new execution state; both are set once in the constructor.
 */
using System;

namespace Enterprise.Scheduling
{
	public class ExecutionStateChangedEventArgs : EventArgs
	{
		public ExecutionStateChangedEventArgs(string taskId, ExecutionState tastState)
		{
			TaskId = taskId;
			TastState = tastState;
		}

		public string TaskId { get; private set; }

		public ExecutionState TastState { get; private set; }
	}
}
