/*
 * Routes job executer requests for a task id to the first registered provider that reports support
 * for that id. Providers are kept in a mutable collection, filled by the constructor or through
 * the Providers property, and queried in insertion order, so an earlier provider wins when several
 * support the same id. Supports and GetJobExecuter use the same lookup, so their answers agree as
 * long as the collection and the providers do not change between the two calls.
 */
namespace Enterprise.Scheduling.Managing
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;

  using Enterprise.Common;
  using Enterprise.Common.Collections;
  using Enterprise.Common.Scheduling;
  using Enterprise.Common.Threading;

  public sealed class AggregatedJobExecuterProvider : IQuerableJobExecuterProvider
  {
    private readonly Collection<IQuerableJobExecuterProvider> _providers = new Collection<IQuerableJobExecuterProvider>();

    /// <summary>
    /// Initializes a new instance of the <see cref="AggregatedJobExecuterProvider"/> class.
    /// </summary>
    public AggregatedJobExecuterProvider()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AggregatedJobExecuterProvider"/> class.
    /// </summary>
    /// <param name="providers">
    /// The providers.
    /// </param>
    public AggregatedJobExecuterProvider(IEnumerable<IQuerableJobExecuterProvider> providers)
    {
      AdvancedGuard.CheckValuesNotNull(providers);

      Providers.AddRange(providers);
    }

    public Collection<IQuerableJobExecuterProvider> Providers
    {
      get
      {
        return _providers;
      }
    }

    public IJobExecuter GetJobExecuter(string taskId)
    {
      TaskIdHelper.Check(taskId);

      // When no provider matches, the lookup yields null and the lambda supplies a not-supported
      // exception for this id in its place.
      var provider = Guard.GetNotNull(GetProviderFor(taskId), () => TaskIdHelper.CreateNotSupportedException(taskId));

      return provider.GetJobExecuter(taskId);
    }

    public bool Supports(string taskId)
    {
      TaskIdHelper.Check(taskId);

      return GetProviderFor(taskId) != null;
    }

    private IQuerableJobExecuterProvider GetProviderFor(string taskId)
    {
      // FirstOrDefault stops at the first match, so providers after it are not asked; it returns
      // null for an empty collection or when none match.
      return _providers.FirstOrDefault(factory => factory.Supports(taskId));
    }
  }
}
