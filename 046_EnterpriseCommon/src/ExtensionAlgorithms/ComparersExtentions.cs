/*
 * Turns an equality delegate into an IEqualityComparer for reference types, handling nulls itself
 * and giving every object the same hash code.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Common.ExtensionAlgorithms {
  public static class ComparersExtentions {
    public static IEqualityComparer<T> ToDictionaryHostileEqualityComparer<T>(this Func<T, T, bool> equalityTester) where T : class
    {
      AdvancedGuard.CheckValuesNotNull(new { equalityTester });

      return new EqualityComparerBasedOnComparerFunctor<T>(equalityTester);
    }
    
    private sealed class EqualityComparerBasedOnComparerFunctor<T> :
      IEqualityComparer<T> where T: class
    {
      public EqualityComparerBasedOnComparerFunctor(Func<T, T, bool> equalityTester)
      {
        _equalityTester = equalityTester;
      }

      private readonly Func<T, T, bool> _equalityTester;

      public bool Equals(T x, T y)
      {
        if (x != null && y != null)
          return _equalityTester(x, y);

        // Reached when either side is null: two nulls are equal, null against an object is not,
        // and the tester never sees null.
        return ReferenceEquals(x, y);
      }

      public int GetHashCode(T obj)
      {
        // A constant hash keeps equal items together whatever the tester decides, but hash lookups
        // then compare against every stored item.
        return 1;
      }
    }
  }
}
