/*
 * Makes a delayed job executer per task id; Scheduler gives one to each planner.
 */
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling
{
	public interface ITaskAwareDelayedJobExecuterFactory
	{
		IDelayedJobExecuter CreateDelayedJobExecuter(string taskId);
	}
}
