/*
 * Lazily yields the integers from lowerBound to upperBound inclusive; 1.Through(3) gives 1, 2, 3,
 * and a lowerBound above upperBound yields nothing.
 */
using System.Collections.Generic;

namespace Enterprise.Common.ExtensionAlgorithms {
  public static class IntExtensions
  {
    public static IEnumerable<int> Through(this int lowerBound, int upperBound)
    {
      for (int i = lowerBound; i <= upperBound; i++)
      {
        yield return i;
      }
    }
  }
}
