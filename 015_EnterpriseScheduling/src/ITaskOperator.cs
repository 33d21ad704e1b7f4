using System;
using Enterprise.Common.Scheduling;

namespace Enterprise.Scheduling
{
	public interface ITaskOperator
	{
		/// <summary>
		/// Queues the task and returns without waiting for it to finish. A Run while the task is
		/// pending or running does nothing, so TaskPlanner's runs never overlap.
		/// </summary>
		void Run(TaskStartReason taskStartReason);
		void Abort();
		string TaskId { get; }
		ExecutionState ExecutionState { get; }
		event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged;
	}
}
