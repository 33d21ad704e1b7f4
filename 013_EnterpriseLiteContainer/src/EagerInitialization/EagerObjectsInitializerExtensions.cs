using System;
using System.Linq.Expressions;
using Enterprise.LiteContainer.Internal;

namespace Enterprise.LiteContainer.EagerInitialization
{
    /// <summary>
    /// Names eager objects by the member that holds their getter, as the containers register them.
    /// </summary>
    public static class EagerObjectsInitializerExtensions
    {
        public static void Add<T>(this IEagerObjectsInitializer eagerObjectsInitializer, Expression<Func<Func<T>>> member)
        {
            eagerObjectsInitializer.Add(LiteContainerUtilities.GetMemberName(member));
        }

        /// <summary>
        /// Creates dependWhat eagerly, right after the object it depends on.
        /// </summary>
        public static void AddDependend<T>(this IEagerObjectsInitializer eagerObjectsInitializer, string dependWhat, Expression<Func<Func<T>>> dependOn)
        {
            eagerObjectsInitializer.AddDepended(dependWhat, LiteContainerUtilities.GetMemberName(dependOn), InitializationOrder.After);
        }
    }
}
