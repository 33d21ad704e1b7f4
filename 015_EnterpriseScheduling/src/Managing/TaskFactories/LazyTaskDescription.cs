using System;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling.Managing.TaskFactories
{
    /// <summary>
    /// This class is used when need to lazily return task. Good example is
    /// implementation PredeterminedTaskFactory. Providers which requires user to provide 
    /// instance of type that implements <see cref="ITask"/> are better off
    /// lazily providing it. 
    /// </summary>
    public class LazyTaskDescription : TaskDescription
    {
        private readonly Func<ITask> _taskConstructor;
        private readonly Func<IJobExecuter> _executerConstructor;

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyTaskDescription"/> class.
        /// </summary>
        /// <param name="taskConstructor">The task constructor.</param>
        /// <param name="executerConstructor">The executer constructor.</param>
        /// <exception cref="ArgumentNullException">taskConstructor or executerConstructor cannot be null.</exception>
        public LazyTaskDescription(Func<ITask> taskConstructor, Func<IJobExecuter> executerConstructor)
        {
            // Both delegates are checked now; their results are not, so null can still come back
            // later.
            AdvancedGuard.CheckValuesNotNull(taskConstructor, executerConstructor);
            
            _taskConstructor = taskConstructor;
            _executerConstructor = executerConstructor;
        }

        ///<summary>
        /// Gets the task for current task description
        ///</summary>
        public override ITask GetTask()
        {
            return _taskConstructor();
        }

        ///<summary>
        /// Gets the executer for current task description
        ///</summary>
        public override IJobExecuter GetJobExecutor()
        {
            return _executerConstructor();
        }
    }
}
