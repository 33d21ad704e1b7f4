/*
 * Binds one task id to a remote task manager so callers can run, abort or query that task without
 * passing the id each time. Each method forwards straight to the manager with the stored id, which
 * the manager validates again on every call.
 */
using Enterprise.Common;
using Enterprise.Common.Scheduling;

namespace Enterprise.Scheduling.Remote
{
  public class RemoteTaskOperator : IRemoteTaskOperator
  {
    private readonly string _taskId;
    private readonly IRemoteTaskManager _taskManager;

    public RemoteTaskOperator(string taskId, IRemoteTaskManager remoteTaskManager)
    {
      TaskIdHelper.Check(taskId);
      Guard.CheckNotNull(remoteTaskManager, "remoteTaskManager");

      _taskId = taskId;
      _taskManager = remoteTaskManager;
    }

    public void Run()
    {
      _taskManager.RunTask(_taskId);
    }

    public void Abort()
    {
      _taskManager.AbortTask(_taskId);
    }

    public TaskState GetState()
    {
      return _taskManager.GetTaskState(_taskId);
    }
  }
}
