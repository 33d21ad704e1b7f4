using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling
{
    /// <summary>
    /// Represents a factory for <see cref="IDelayedJobExecuter"/> as if there were only one TaskId
    /// available in the system.
    /// </summary>
    public sealed class AlwaysReturnSingleDelayedJobExecuterFactory : ITaskAwareDelayedJobExecuterFactory
    {
        private readonly IDelayedJobExecuter _delayedJobExecuter;    

        /// <summary>
        /// Initializes a new instance of the <see cref="AlwaysReturnSingleDelayedJobExecuterFactory"/> class.
        /// </summary>
        /// <param name="delayedJobExecuter">The delayed job executer.</param>
        public AlwaysReturnSingleDelayedJobExecuterFactory(IDelayedJobExecuter delayedJobExecuter)
        {
            // The single executer is checked once here, so creating an executer never fails later
            // for a null.
            AdvancedGuard.CheckValuesNotNull(delayedJobExecuter);

            _delayedJobExecuter = delayedJobExecuter; 
        }

        /// <summary>
        /// Creates the delayed job executer.
        /// </summary>
        /// <param name="taskId">The task id.</param>
        /// <returns>The IDelayedJobExecuter instance.</returns>
        public IDelayedJobExecuter CreateDelayedJobExecuter(string taskId)
        {
            // Every task id, including null, gets the same executer instance, so all tasks share
            // whatever state or queue that executer keeps.
            return _delayedJobExecuter;
        }
    }
}
