using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling.Managing
{
	/// <summary>
	/// Task manager whose drivers each raise their state changes on an own queue of pool threads,
	/// so the changes of one task reach the handlers in the order they happened.
	/// </summary>
	public sealed class ThreadPooledTaskManager : TaskManager
	{
		public ThreadPooledTaskManager(ITaskFactory taskFactory, IJobExecuterProvider jobExecuterProvider, IComponentLogger<ExecutionState> taskDriverLogger)
			: base(taskFactory, jobExecuterProvider, taskDriverLogger)
		{
		}

		protected override IJobExecuter CreateEventRaiseExecuter()
		{
			return new ThreadPooledJobExecuteQueue();
		}
	}
}
