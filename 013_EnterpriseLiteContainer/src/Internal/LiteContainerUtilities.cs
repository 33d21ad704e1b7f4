using System;
using System.Linq.Expressions;

namespace Enterprise.LiteContainer.Internal
{
    public static class LiteContainerUtilities
    {
        /// <summary>
        /// The name of the field or property an expression such as <c>() => SomeGetter</c> reads;
        /// containers register objects under that name.
        /// </summary>
        public static string GetMemberName<T>(Expression<Func<T>> member)
        {
            return ((MemberExpression)member.Body).Member.Name;
        }
    }
}
