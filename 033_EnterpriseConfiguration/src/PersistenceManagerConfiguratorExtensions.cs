/*
 * Lets callers register a persisted property with a lambda such as () => settings.Timeout instead
 * of a PropertyInfo. The lambda's member is extracted and passed to the configurator, with a no-op
 * callback when none is given.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

using Enterprise.Common;
using Enterprise.Common.Helpers;

namespace Enterprise.Configuration
{
    public static class PersistenceManagerConfiguratorExtensions
    {
        public static IInitializedPersistenceManagerConfigurator AddPersistedProperty<T>(this IInitializedPersistenceManagerConfigurator configurator, Expression<Func<T>> propertyGetter, Action onNewValueLoaded)
        {
            AdvancedGuard.CheckValuesNotNull(configurator, propertyGetter, onNewValueLoaded);
            return configurator.AddPersistedProperty(ExtractPropertyInfo(propertyGetter), onNewValueLoaded);
        }

        public static IInitializedPersistenceManagerConfigurator AddPersistedProperty<T>(this IInitializedPersistenceManagerConfigurator configurator, Expression<Func<T>> propertyGetter)
        {
            return AddPersistedProperty(configurator, propertyGetter, Actions.DoNothing);
        }

        private static PropertyInfo ExtractPropertyInfo(LambdaExpression property)
        {
            AdvancedGuard.CheckValuesNotNull(property);
            // The body must be a direct member access and its member is then cast to PropertyInfo,
            // so the lambda has to name a property, not a field.
            Guard.CheckTrue(property != null && property.Body is MemberExpression, "Invalid property path.");
            return (PropertyInfo)((MemberExpression)property.Body).Member;
        }
    }
}
