/*
 * Range and sequence helpers: clamping a comparable value, wrapping a number into an inclusive
 * range, get-or-add on dictionaries, and pairing two sequences element by element, either strictly
 * by length or stopping at the shorter one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.ExtensionAlgorithms {
  public static class CommonAlgorithms {
    public static T GetValueInRange<T>(this T value, T rangeBegin, T rangeEnd) where T : IComparable<T>
    {
      // The lower bound is tested first, so if rangeBegin exceeds rangeEnd, any value below
      // rangeBegin returns rangeBegin.
      if (value.CompareTo(rangeBegin) < 0)
        return rangeBegin;

      if (value.CompareTo(rangeEnd) > 0)
        return rangeEnd;

      return value;
    }

    public static double GetValueInRangeCyclic(this double value, double rangeBegin, double rangeEnd)
    {
      // The +1 makes rangeEnd inclusive for whole numbers: value 12 in 1..10 gives range 10,
      // (12-1)%10=1 and result 2; value 0 gives a remainder of -1, corrected to 9, and result 10.
      var range=rangeEnd - rangeBegin + 1;

      var result = (value - rangeBegin)%range;

      // C# % keeps the sign of the dividend, so negative remainders are shifted up by range;
      // fractional results land in [rangeBegin, rangeEnd+1).
      return (result >= 0 ? result : result+range) + rangeBegin;
    }

    public static int GetValueInRangeCyclic(this int value, int rangeBegin, int rangeEnd)
    {
      return (int)GetValueInRangeCyclic((double)value, rangeBegin, rangeEnd);
    }

    public static TValue GetOrCreateValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> valueCreator)
    {
      TValue value;
      if (!dictionary.TryGetValue(key, out value))
      {
        value = valueCreator();
        dictionary.Add(key, value);
      }

      return value;
    }

    public static IEnumerable<TResult> CheckedZip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> mapper)
    {
      AdvancedGuard.CheckValuesNotNull(new { first, second, mapper });

      // This method is not an iterator, so both sequences are read fully and the length check
      // throws at call time, not during enumeration.
      var firstArray = first.ToArray();
      var secondArray = second.ToArray();

      if (firstArray.Length != secondArray.Length)
      {
        throw new ArgumentException("Given sequences must be of same length");
      }

      return firstArray.Zip(secondArray, mapper);
    }

    public static IEnumerable<TResult> Zip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> mapper)
    {
      // This is an iterator, so these null checks run only on the first MoveNext, not when Zip is
      // called.
      AdvancedGuard.CheckValuesNotNull(new { first, second, mapper });

      using (var secondEnumerator = second.GetEnumerator())
      using (var intEnumerator = first.GetEnumerator())
      {
        while(intEnumerator.MoveNext())
        {
          TFirst firstItem = intEnumerator.Current;

          // With first 1,2,3 and second a,b, the third item of first is read before second runs
          // out, and enumeration then ends after two results.
          if(!secondEnumerator.MoveNext())
          {
            yield break;
          }

          TSecond secondItem = secondEnumerator.Current;

          yield return mapper(firstItem, secondItem);
        }
      }
    }
  }
}
