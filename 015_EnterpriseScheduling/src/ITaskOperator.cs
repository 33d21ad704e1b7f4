using System;
using Enterprise.Common.Scheduling;

namespace Enterprise.Scheduling
{
	public interface ITaskOperator
	{
		/// <summary>
		/// Blocks until the task finishes. TaskPlanner depends on this to prevent overlapping runs.
		/// </summary>
		void Run(TaskStartReason taskStartReason); // Метод блокирует выполнение до окончания задачи.
		void Abort();
		string TaskId { get; }
		ExecutionState ExecutionState { get; }
		event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged;
	}
}
