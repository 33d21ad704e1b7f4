using System;

namespace Enterprise.Scheduling
{
	public interface ITaskManager
	{
		/// <summary>
		/// The same id returns the same cached operator.
		/// </summary>
		ITaskOperator GetTaskOperator(string taskId); // Система сама закеширует ITaskOperator, используемый для задания.

		ITaskExecutionMonitor GetTaskExecutionMonitor(string taskId);

		event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged;
	}
}
