using System;
using Enterprise.Common;

namespace Enterprise.Scheduling
{
    /// <summary>
    /// Event arguments for <see cref="ISchedulerManager"/> events.
    /// </summary>
    public sealed class ExecutionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="taskId">The task id.</param>
        /// <param name="newState">The new state.</param>
        /// <exception cref="ArgumentNullException">Value cannot be null. Parameter name: taskId.</exception>
        public ExecutionStateChangedEventArgs(string taskId, ExecutionState newState)
        {
            // A null task id throws here, so handlers can rely on TaskId being non-null.
            TaskId = Guard.GetNotNull(taskId, "taskId");
            // The state is taken as given; it is not checked against the previous state.
            NewState = newState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        /// <value>The new state.</value>
        public ExecutionState NewState { get; private set; }
        /// <summary>
        /// Gets the task id.
        /// </summary>
        /// <value>The task id.</value>
        public string TaskId { get; private set; }
    }
}
