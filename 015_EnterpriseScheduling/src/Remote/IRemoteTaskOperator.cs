/*
 * Runs, aborts and reports the state of one task, without taking a task id.
 */
namespace Enterprise.Scheduling.Remote
{
	public interface IRemoteTaskOperator
	{
		void Run();

		void Abort();

		TaskState GetState();
	}
}
