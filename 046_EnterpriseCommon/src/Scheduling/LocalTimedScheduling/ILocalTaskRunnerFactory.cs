/*
 * Returns the task runner for a given task identifier string.
 */
namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
    public interface ILocalTaskRunnerFactory
    {
        ITaskRunner GetTaskRunner(string taskId);
    }
}
