/*
 * Drives one task id through a small state machine: Stopped, Pending, Running or Aborting, then
 * Stopped again. Run claims Stopped to Pending, resolves a job executer, creates the task and
 * queues ExecuteTask on that executer. ExecuteTask claims Pending to Running, executes the task
 * and, whatever the outcome, disposes it and returns to Stopped. Abort cancels a pending run or
 * moves a running one to Aborting and asks the task to stop. Each state change is made under
 * _syncRoot and queues a notification on the event executer, which raises ExecutionStateChanged
 * and logs the new state.
 */
namespace Enterprise.Scheduling.Managing
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Enterprise.Common;
  using Enterprise.Common.Logging;
  using Enterprise.Common.Scheduling;
  using Enterprise.Common.Threading;

  [Concurrent]
  internal sealed class TaskDriver : ITaskOperator, ITaskExecutionMonitor
  {
    private readonly object _syncRoot = new object();
    private readonly ConcurrenceGuard _eventsConcurrenceGuard = new ConcurrenceGuard();
    private readonly ITaskFactory _taskFactory;

    private readonly IJobExecuterProvider _jobExecuterProvider;

    private readonly IJobExecuter _taskEventExecuter;

    /// <summary>
    /// Set by RunCore before the job is queued and cleared in ExecuteTask's final step; Abort and
    /// the Task property read it outside the lock.
    /// </summary>
    private ITask _task;
    private readonly IComponentLogger<ExecutionState> _logger;

    public TaskDriver(
      string taskId, 
      ITaskFactory taskFactory, 
      IJobExecuterProvider jobExecuterProvider, 
      IJobExecuter taskEventExecuter, 
      IComponentLogger<ExecutionState> logger)
    {
      TaskIdHelper.Check(taskId);

      AdvancedGuard.CheckValuesNotNull(taskFactory, jobExecuterProvider, taskEventExecuter, logger);

      TaskId = taskId;

      _taskFactory = taskFactory;
      _jobExecuterProvider = jobExecuterProvider;
      _taskEventExecuter = taskEventExecuter;
      _logger = logger;

      ExecutionState = ExecutionState.Stopped;
    }

    public string TaskId { get; private set; }

    public ExecutionState ExecutionState { get; private set; }

    public object Task
    {
      get
      {
        return _task;
      }
    }

    public event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged = Actions.DoNothing<object, ExecutionStateChangedEventArgs>;

    public event Action TaskExecutionStarting = Actions.DoNothing;

    public event Action TaskExecutionFinished = Actions.DoNothing;

    public void Run(TaskStartReason taskStartReason)
    {
      // If RunCore throws after claiming Pending, for example when the provider or factory fails,
      // the Pending to Stopped change releases the claim so a later Run can start; the error is
      // rethrown wrapped in TaskException.
      CriticalExceptionSafeHandle(
        () => RunCore(taskStartReason),
        () => TryChangeExecutionState(ExecutionState.Pending, ExecutionState.Stopped), Actions.DoNothing);
    }

    public void Abort()
    {
      // A run still waiting in the executer queue is cancelled here; ExecuteTask then finds the
      // state is not Pending and returns without executing.
      var succeeded = TryChangeExecutionState(ExecutionState.Pending, ExecutionState.Stopped);
      if (succeeded)
      {
        return;
      }

      // Only a running task is asked to abort; in Stopped or Aborting this call does nothing.
      succeeded = TryChangeExecutionState(ExecutionState.Running, ExecutionState.Aborting);
      if (!succeeded)
      {
        return;
      }

      // Local copy, because ExecuteTask's final step can set _task to null between the check and
      // the call.
      var task = _task;
      if (task != null)
      {
        task.TryAbort();
      }
    }

    private void RunCore(TaskStartReason taskStartReason)
    {
      // A failed claim means a run is already pending, running or aborting, so this duplicate Run
      // is ignored.
      var succeeded = TryChangeExecutionState(ExecutionState.Stopped, ExecutionState.Pending);
      if (!succeeded)
      {
        return;
      }

      var jobExecuter = Guard.GetNotNull(
        _jobExecuterProvider.GetJobExecuter(TaskId),
        () => new ApplicationException(string.Format("JobExecuterProvider {0} is invalid.", _jobExecuterProvider)));

      _task = Guard.GetNotNull(
        _taskFactory.CreateTask(TaskId),
        () => new ApplicationException(string.Format("TaskFactory {0} is invalid.", _taskFactory)));

      // ExecuteTask is handed to the job executer instead of being called here; the state stays
      // Pending until that executer invokes it.
      jobExecuter.Add(() => ExecuteTask(taskStartReason));
    }

    private void ExecuteTask(TaskStartReason taskStartReason)
    {
      // Fails when Abort moved Pending to Stopped before the queued job got to run.
      var succeeded = TryChangeExecutionState(ExecutionState.Pending, ExecutionState.Running);
      if (!succeeded)
      {
        return;
      }

      CriticalExceptionSafeHandle(
        () =>
        {
          TaskExecutionStarting.Invoke();

          _task.Execute(taskStartReason);
        },
        Actions.DoNothing,
        () =>
        {
          // This final step runs whether Execute returned or threw: listeners are told first, then
          // the task is disposed and cleared, and the state returns to Stopped from either Running
          // or Aborting.
          TaskExecutionFinished.Invoke();

          ClearTask();

          TryChangeExecutionState(new[] { ExecutionState.Running, ExecutionState.Aborting }, ExecutionState.Stopped);
        });
    }

    /// <summary>
    /// AccessViolationException and OutOfMemoryException pass through unwrapped and skip
    /// onExceptionOccured; any other exception runs it and is rethrown as TaskException carrying
    /// TaskId. finalAction runs in every case, including after the rethrow.
    /// </summary>
    private void CriticalExceptionSafeHandle(Action code, Action onExceptionOccured, Action finalAction)
    {
      try
      {
        code();
      }
      catch (AccessViolationException)
      {
        throw;
      }
      catch (OutOfMemoryException)
      {
        throw;
      }
      catch (Exception exception)
      {
        onExceptionOccured();

        throw new TaskException(TaskId, exception);
      }
      finally
      {
        finalAction();
      }
    }

    private void ClearTask()
    {
      var disposableTask = _task as IDisposable;
      if (disposableTask != null)
      {
        disposableTask.Dispose();
      }

      _task = null;
    }

    private bool TryChangeExecutionState(ExecutionState expectedState, ExecutionState newState)
    {
      return TryChangeExecutionState(new[] { expectedState }, newState);
    }

    /// <summary>
    /// Compare-and-set on ExecutionState: returns false and changes nothing when the current state
    /// is not among the expected states.
    /// </summary>
    private bool TryChangeExecutionState(IEnumerable<ExecutionState> expectedStates, ExecutionState newState)
    {
      AdvancedGuard.CheckValuesNotNull(expectedStates);

      lock (_syncRoot)
      {
        if (!expectedStates.Contains(ExecutionState))
        {
          return false;
        }

        ExecutionState = newState;

        // Queued while the lock is held, so notifications reach the executer in the same order as
        // the state changes they report.
        _taskEventExecuter.Add(() => StateChangedCallback(new ExecutionStateChangedEventArgs(TaskId, newState)));

        return true;
      }
    }

    private void StateChangedCallback(ExecutionStateChangedEventArgs eventArgs)
    {
      using (_eventsConcurrenceGuard.Guard())
      {
        ExecutionStateChanged(this, eventArgs);

        _logger.Write(eventArgs.TaskId, eventArgs.NewState);
      }
    }
  }
}
