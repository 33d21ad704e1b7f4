/*
 * Static wrappers over LINQ that first reject null arguments through AdvancedGuard and then
 * delegate. They cover iteration, existence and count tests, conversions, folding, string-based
 * deduplication, array copies and concatenation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Collections;

namespace Enterprise.Common.ExtensionAlgorithms {
  public static class Algorithm {
    public static void ForEach<T>(IEnumerable iterator, Action<T> action)
    {
      AdvancedGuard.CheckValuesNotNull(new { iterator, action });

      // Cast<T> throws InvalidCastException for any element that is not a T, at the point that
      // element is enumerated.
      iterator.Cast<T>().ForEach(action);
    }

    public static void ForEach<T>(IEnumerable<T> iterator, Action<T> action)
    {
      AdvancedGuard.CheckValuesNotNull(new { iterator, action });

      iterator.ForEach(action);
    }

    public static bool Exists<T>(IEnumerable<T> iterator, Func<T, bool> match)
    {
      AdvancedGuard.CheckValuesNotNull(new { iterator, match });

      return iterator.Any(match);
    }

    public static int CountIf(IEnumerable iterator, Func<object, bool> match)
    {
      AdvancedGuard.CheckValuesNotNull(new { iterator, match });

      // Counts the elements, seen as objects, for which match returns true; an empty sequence
      // gives 0.
      return iterator.Cast<object>().Count(match);
    }

    public static ICollection<TOutput> ConvertAll<TOutput, T>(IEnumerable<T> collection,
                                                              Converter<T, TOutput> converter, ICollection<TOutput> dest)
    {
      AdvancedGuard.CheckValuesNotNull(new { collection, converter, dest });

      // Appends to whatever dest already holds and returns that same instance, so a caller can
      // pass a pre-filled or specific collection type; note that the output type parameter comes
      // first.
      dest.AddRange(collection.Select(item => converter.Invoke(item)));

      return dest; 
    }

    public static IEnumerable<TOutput> ConvertAll<TInput, TOutput>(IEnumerable<TInput> collection, Converter<TInput, TOutput> converter)
    {
      AdvancedGuard.CheckValuesNotNull(new { collection, converter });

      // Select is deferred: the converter runs only when the result is enumerated, and again on
      // each enumeration.
      return collection.Select(item => converter.Invoke(item));
    }

		public static IEnumerable<TOutput> ConvertAll<TOutput>(IEnumerable collection, Converter<object, TOutput> converter)
		{
			AdvancedGuard.CheckValuesNotNull(new { collection, converter });

			return collection.Cast<object>().Select(item => converter.Invoke(item));
		}

    public static TResult Accumulate<T, TResult>(IEnumerable<T> collection, BinaryFunction<T, TResult, TResult> plus, TResult initialValue)
    {
      AdvancedGuard.CheckValuesNotNull(new { collection, plus });

      // plus receives the item first and the running total second; with items 1, 2, 3, start 0 and
      // plus (item, acc) => item - acc, the steps are 1-0=1, 2-1=1 and 3-1=2.
      return collection.Aggregate(initialValue, (current, item) => plus.Invoke(item, current));
    }

    public static IEnumerable Unique(IEnumerable collection)
    {
      AdvancedGuard.CheckValuesNotNull(new { collection });

      var uniqueItemsDictionary = new Dictionary<string, object>();
      foreach (var item in collection)
      {
        // Items are compared by their string form, so 1 and "1" collapse into one entry that keeps
        // the first one seen; a null item throws NullReferenceException here.
        var itemString = item.ToString();
        if(!uniqueItemsDictionary.ContainsKey(itemString))
          uniqueItemsDictionary.Add(itemString, item);
      }

      return uniqueItemsDictionary.Values;
    }

    public static T[] ToArray<T>(IEnumerable<T> collection)
    {
      AdvancedGuard.CheckValuesNotNull(new { collection });

      return collection.ToArray();
    }

    public static IEnumerable<T> Concat<T>(IEnumerable<T> first, IEnumerable<T> second)
    {
      AdvancedGuard.CheckValuesNotNull(new { first, second });

      // Deferred as well: neither sequence is read until the result is enumerated.
      return first.Concat(second);
    }
  }
}
