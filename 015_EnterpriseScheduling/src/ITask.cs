/*
 * Work that runs for a given start reason and can be asked to abort.
 */
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling
{
	[Concurrent]
	public interface ITask
	{
		void Execute(TaskStartReason taskStartReason);

		void TryAbort();
	}
}
