/*
 * Signals when a task's execution starts and finishes, and names the task id and task object.
 */
using System;

namespace Enterprise.Scheduling
{
	public interface ITaskExecutionMonitor
	{
		event Action TaskExecutionStarting;
		event Action TaskExecutionFinished;
		string TaskId { get; }

		Object Task { get; }
	}
}
