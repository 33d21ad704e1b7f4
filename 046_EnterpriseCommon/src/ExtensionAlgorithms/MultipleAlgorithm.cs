using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.ExtensionAlgorithms {
  public static class MultipleAlgorithm {
    /// <summary>
    /// Gets params from source IEnumerable. 
    /// Items are set in order, set method is called for each item.
    /// 
    /// var list = new List&lt;int&gt; { 1, 2, 3 };
    /// int a1;
    /// int b1;
    /// int c1;
    /// list.GetMultiple(a => a1 = a, b => b1 = b, c => c1 = c); //c1 = 3
    /// </summary>
    public static void GetMultiple<T>(this IEnumerable<T> source, params Action<T>[] setters)
    {
      AdvancedGuard.CheckValuesNotNull(new { source, setters });
      // Count() enumerates source once here and again in the loop, so the source must yield the
      // same items both times.
      Guard.CheckTrue<ArgumentException>(source.Count() == setters.Count(), () => new ArgumentException("source.Count() != setters.Count()"));

      int i = 0;
      foreach (var item in source)
      {
        setters[i++](item);
      }
    }
  }
}
