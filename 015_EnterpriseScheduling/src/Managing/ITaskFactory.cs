/*
 * Builds the task object for a given task id.
 */
namespace Enterprise.Scheduling.Managing
{
	public interface ITaskFactory
	{
		ITask CreateTask(string taskId);
	}
}
