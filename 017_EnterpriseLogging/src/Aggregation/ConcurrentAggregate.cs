/*
 * Holds items for a single collection: adds are accepted until the items are collected once, and
 * any add after that goes to a failure callback instead.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Logging.Aggregation
{
  /// <summary>
  /// Contains the element can be collected once or aggregated if too late  
  /// </summary>
  internal sealed class ConcurrentAggregate<T>
  {
    private readonly List<T> _entriesList = new List<T>();
    private readonly object _lock = new object();
    private bool _collected;

    public void TryAdd(T item, Action<T> addAtemptFailedAction)
    {
      lock(_lock)
      {
        if (!_collected)
        {
          _entriesList.Add(item);
          return;
        } 
      }

      // Runs outside the lock, so the callback can retry elsewhere without holding it.
      addAtemptFailedAction(item);
    }

    public IEnumerable<T> GetCollectedItems()
    {
      lock (_lock)
      {
        if (_collected)
        {
          throw new InvalidOperationException("GetCollectedItems() may be called only once"); 
        }
        else
        {
          _collected = true;
          // The returned list no longer changes, because adds stop once _collected is set under
          // the same lock.
          return _entriesList;
        }  
      }
    }
  }
}
