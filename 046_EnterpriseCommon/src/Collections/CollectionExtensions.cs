/*
 * Extension helpers that join sequences to strings, add or replace collection content, copy to
 * read-only form and sum ulong values with overflow checks. The JoinToString overloads all funnel
 * into the converter overload, and each method checks its reference arguments up front.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Enterprise.Common.Collections
{
    /// <summary>
    /// Sequence and collection helpers missing from System.Linq.
    /// </summary>
    public static class CollectionExtensions
    {
        public static string JoinToString<T>(this IEnumerable<T> items, string separator)
        {
            // Convert.ToString turns a null item into an empty string, so { 1, null, 3 } with ","
            // gives "1,,3".
            return items.JoinToString(separator, item => Convert.ToString(item));
        }

        public static string JoinToString<T>(this IEnumerable<T> items, char separator)
        {
            return items.JoinToString(separator.ToString());
        }

        public static string JoinToString<T>(this IEnumerable<T> items, string separator, Func<T, string> toString)
        {
            AdvancedGuard.CheckValuesNotNull(new { items, toString });

            // An empty sequence gives an empty string.
            return string.Join(separator, items.Select(toString).ToArray());
        }

        /// <summary>
        /// A sequence of the one item.
        /// </summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            // Nothing runs until enumeration; a null item still yields one element.
            yield return item;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            AdvancedGuard.CheckValuesNotNull(new { items, action });

            foreach (var item in items)
            {
                // An exception from the action stops the loop, leaving earlier items handled.
                action(item);
            }
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            AdvancedGuard.CheckValuesNotNull(new { collection, items });

            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Clears the collection and fills it with the items.
        /// </summary>
        public static void ReplaceContentWithRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            AdvancedGuard.CheckValuesNotNull(new { collection, items });

            // The items are taken first, so a sequence computed from the collection itself still works.
            var newContent = items.ToList();
            // Since ToList runs before Clear, a sequence that throws leaves the collection as it
            // was.
            collection.Clear();
            collection.AddRange(newContent);
        }

        public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> items)
        {
            AdvancedGuard.CheckValuesNotNull(new { items });

            // The list copy means later changes to the source do not show through.
            return new ReadOnlyCollection<T>(items.ToList());
        }

        public static ulong Sum(this IEnumerable<ulong> values)
        {
            AdvancedGuard.CheckValuesNotNull(new { values });

            ulong sum = 0;
            foreach (var value in values)
            {
                // checked throws OverflowException instead of wrapping, e.g. ulong.MaxValue plus
                // 1; an empty sequence sums to 0.
                sum = checked(sum + value);
            }

            return sum;
        }
    }
}
