/*
 * Serves tasks and job executers from one dictionary of task descriptions keyed by task id, so a
 * single instance can act as both task factory and job executer provider. An id is supported only
 * if it is a key. The constructor adds each pair with Add, so a duplicate id in the input throws
 * ArgumentException. Tasks is exposed directly, so callers can add or remove entries later.
 */
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;

using System.Collections.Generic;

namespace Enterprise.Scheduling.Managing.TaskFactories
{
  /// <summary>
  /// The static task factory.
  /// </summary>
  public sealed class StaticTaskFactory : IQuerableJobExecuterProvider, IQuerableTaskFactory
  {
    private readonly IDictionary<string, TaskDescription> _tasks = new Dictionary<string, TaskDescription>();

    public StaticTaskFactory()
    {
    }

    public StaticTaskFactory(IEnumerable<KeyValuePair<string, TaskDescription>> tasks)
    {
      foreach (var task in tasks)
      {
        _tasks.Add(task);
      }
    }

    /// <summary>
    /// Gets tasks.
    /// </summary>
    public IDictionary<string, TaskDescription> Tasks
    {
      get
      {
        return _tasks;
      }
    }

    public ITask CreateTask(string taskId)
    {
      AdvancedGuard.CheckValuesNotNull(taskId);
      // Checking the key first means an unknown id gets the not-supported exception for that id
      // rather than a KeyNotFoundException from the indexer.
      Guard.CheckTrue(Supports(taskId), () => TaskIdHelper.CreateNotSupportedException(taskId));

      return Tasks[taskId].GetTask();
    }

    public bool Supports(string taskId)
    {
      // The dictionary throws ArgumentNullException for a null id; CreateTask and GetJobExecuter
      // check for null before calling this.
      return _tasks.ContainsKey(taskId);
    }

    public IJobExecuter GetJobExecuter(string taskId)
    {
      AdvancedGuard.CheckValuesNotNull(taskId);
      Guard.CheckTrue(Supports(taskId), () => TaskIdHelper.CreateNotSupportedException(taskId));

      return Tasks[taskId].GetJobExecutor();
    }
  }
}
