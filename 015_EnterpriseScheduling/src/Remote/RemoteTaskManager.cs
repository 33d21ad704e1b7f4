/*
 * Exposes run, abort and state queries for a task id by looking up the local task manager's
 * operator and execution monitor, and throws ContractViolationException when the manager returns
 * null for either. GetTaskState combines the operator's execution state with a progress report
 * serialized through the XML serializer provider. A report is included only while the task is
 * running and its task object implements IProgressReporter.
 */
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Scheduling.Remote
{
  public sealed class RemoteTaskManager : IRemoteTaskManager
  {
    private readonly ITaskManager _taskManager;
    private readonly IXmlSerializerProvider _xmlSerializerProvider;

    public RemoteTaskManager(ITaskManager taskManager, IXmlSerializerProvider xmlSerializerProvider)
    {
      _taskManager = Guard.GetNotNull(taskManager, "taskManager");
      _xmlSerializerProvider = Guard.GetNotNull(xmlSerializerProvider, "xmlSerializerProvider");
    }

    public void RunTask(string taskId)
    {
      TaskIdHelper.Check(taskId);

      var taskOperator = GuardedGetTaskOperator(taskId);
      // Starts made through this path (a user's run command from the console) are recorded as
      // Manual.
      taskOperator.Run(Common.Scheduling.TaskStartReason.Manual);
    }

    public void AbortTask(string taskId)
    {
      TaskIdHelper.Check(taskId);

      var taskOperator = GuardedGetTaskOperator(taskId);
      taskOperator.Abort();
    }

    public TaskState GetTaskState(string taskId)
    {
      TaskIdHelper.Check(taskId);

      var taskOperator = GuardedGetTaskOperator(taskId);

      // The report is taken before the state is read; if the state is then anything but Running
      // the report is dropped, so a client sees progress only for a running task.
      var progressReport = GetProgressReport(taskId);

      var executionState = taskOperator.ExecutionState;

      if (executionState != ExecutionState.Running)
      {
        progressReport = null;
      }

      // A null report becomes a null string rather than being passed to the serializer.
      var serializedTaskReport = progressReport != null ? _xmlSerializerProvider.Serialize(progressReport) : null;
      return new TaskState(taskId, executionState, serializedTaskReport);
    }

    private object GetProgressReport(string taskId)
    {
      var taskExecutionMonitor = GuardedGetTaskExecutionMonitor(taskId);

      // Task is typed object; a task that does not implement IProgressReporter, or a null Task,
      // gives no report.
      var progressReporter = taskExecutionMonitor.Task as IProgressReporter;
      if (progressReporter == null)
      {
        return null;
      }

      return progressReporter.ReportProgress();
    }

    private ITaskOperator GuardedGetTaskOperator(string taskId)
    {
      var taskOperator = _taskManager.GetTaskOperator(taskId);
      Guard.CheckNotNull<ITaskOperator, ContractViolationException>(taskOperator, () => new ContractViolationException(string.Format("TaskManager {0} return null from GetTaskOperator method.", _taskManager)));
      return taskOperator;
    }

    private ITaskExecutionMonitor GuardedGetTaskExecutionMonitor(string taskId)
    {
      var taskExecutionMonitor = _taskManager.GetTaskExecutionMonitor(taskId);
      Guard.CheckNotNull<ITaskExecutionMonitor, ContractViolationException>(taskExecutionMonitor, () => new ContractViolationException(string.Format("TaskManager {0} return null from GetTaskExecutionMonitor method.", _taskManager)));
      return taskExecutionMonitor;
    }
  }
}
