/*
 * Formats any non-string enumerable as its element count followed by its elements joined with
 * commas.
 */
using System.Collections;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Patterns;

namespace Enterprise.Logging
{
    /// <summary>
    /// Converts an enumeration to string.
    /// </summary>
    public sealed class EnumerableToStringConverter : HandlerBase<object, string>
    {
        public override bool CanHandle(object item)
        {
            AdvancedGuard.CheckValuesNotNull(item);
            // Strings are excluded even though they are enumerable, so they are not rendered as a
            // list of characters.
            return item is IEnumerable && !(item is string);
        }

        protected override string GuardedHandle(object item)
        {
            // The sequence is enumerated twice, once for Count and once for the join, so a source
            // that yields different items on each pass gives a count that does not match the
            // listed elements.
            var enumerable = ((IEnumerable)item).Cast<object>();
            return string.Format(
                    "Enumerable: Count = {0}" + ", Elements = ( {1} )",
                    enumerable.Count(),
                    enumerable.JoinToString(", "));
        }
    }
}
