using Enterprise.Common.Threading;

namespace Enterprise.Scheduling.Managing.TaskFactories
{
    /// <summary>
    /// This class represents item for <see cref="PredeterminedTaskFactory"/>.
    /// Allows identify task and job executer to execute it 
    /// </summary>
    public abstract class TaskDescription
    {
        /// <summary>
        /// Gets the task for this description
        /// </summary>
        public abstract ITask GetTask();

        /// <summary>
        /// Gets the executer for this description.
        /// </summary>
        public abstract IJobExecuter GetJobExecutor();
    }
}
