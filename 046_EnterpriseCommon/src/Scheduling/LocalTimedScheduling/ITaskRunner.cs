/*
 * Runs a task and passes along the reason it was started.
 */
namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
    public interface ITaskRunner
    {
        void Run(TaskStartReason taskStartReason);
    }
}
