/*
 * Picks, for a task id, the first registered task factory that reports support for it and hands
 * task creation to that factory. Supports and CreateTask are implemented explicitly, so they are
 * reached only through the IQuerableTaskFactory and ITaskFactory interfaces, not on a variable
 * typed as this class. Factories added through the constructor or the Factories property are
 * queried in insertion order.
 */
using System.Collections.ObjectModel;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Scheduling;

using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Scheduling.Managing
{
  public sealed class AggregatedTaskFactory : IQuerableTaskFactory
  {
    private readonly Collection<IQuerableTaskFactory> _factories = new Collection<IQuerableTaskFactory>();

    /// <summary>
    /// Initializes a new instance of the <see cref="AggregatedTaskFactory"/> class.
    /// </summary>
    public AggregatedTaskFactory()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AggregatedTaskFactory"/> class.
    /// </summary>
    /// <param name="factories">
    /// The factories.
    /// </param>
    public AggregatedTaskFactory(IEnumerable<IQuerableTaskFactory> factories)
    {
      AdvancedGuard.CheckValuesNotNull(factories);

      _factories.AddRange(factories);
    }

    public Collection<IQuerableTaskFactory> Factories
    {
      get
      {
        return _factories;
      }
    }

    bool IQuerableTaskFactory.Supports(string taskId)
    {
      TaskIdHelper.Check(taskId);

      return GetFactoryFor(taskId) != null;
    }

    ITask ITaskFactory.CreateTask(string taskId)
    {
      TaskIdHelper.Check(taskId);

      var factory = Guard.GetNotNull(GetFactoryFor(taskId), () => TaskIdHelper.CreateNotSupportedException(taskId));

      return factory.CreateTask(taskId);
    }

    private IQuerableTaskFactory GetFactoryFor(string taskId)
    {
      // Returns null for an empty collection or when no factory matches; CreateTask turns that
      // null into a not-supported exception for the id.
      return _factories.FirstOrDefault(factory => factory.Supports(taskId));
    }
  }
}
