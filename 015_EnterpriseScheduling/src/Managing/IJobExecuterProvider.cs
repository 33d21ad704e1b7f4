/*
 * Supplies the job executer to use for a given task id.
 */
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling.Managing
{
	public interface IJobExecuterProvider
	{
		IJobExecuter GetJobExecuter(string taskId);
	}
}
