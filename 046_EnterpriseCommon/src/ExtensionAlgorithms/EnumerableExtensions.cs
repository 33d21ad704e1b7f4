using System;
using System.Collections.Generic;
using Enterprise.Common.Collections;

namespace Enterprise.Common.ExtensionAlgorithms
{
  /// <summary>
  /// ForEach for callers that import the algorithms namespace; it is the one of
  /// Enterprise.Common.Collections.
  /// </summary>
  public static class EnumerableExtensions
  {
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
      CollectionExtensions.ForEach(items, action);
    }
  }
}
