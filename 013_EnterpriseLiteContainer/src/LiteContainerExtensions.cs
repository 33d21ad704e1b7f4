using System;
using System.Linq.Expressions;
using Enterprise.LiteContainer.Internal;
using Enterprise.LiteContainer.ObjectProviders;

namespace Enterprise.LiteContainer
{
    /// <summary>
    /// Registration in the shape containers use it: each call returns a getter, and a getter
    /// stored in a field or property is registered under that member's name.
    /// </summary>
    public static class LiteContainerExtensions
    {
        public static void Register(this ILiteContainerRegistrar container, string objectIdentifier, Type objectType, IObjectProvider objectProvider)
        {
            container.Register(objectIdentifier, objectType, objectProvider, true);
        }

        /// <summary>
        /// Fails at once for a name that is not registered; the object itself is asked for only
        /// when the getter is called.
        /// </summary>
        public static Func<T> GetObjectGetter<T>(this ILiteContainerAccessor container, string objectIdentifier)
        {
            var objectProvider = container.GetObjectProvider(objectIdentifier);
            return () => (T)objectProvider.GetObject();
        }

        public static Func<T> RegisterObjectProviderAndReturnGetter<T>(this ILiteContainer container, Expression<Func<Func<T>>> member, IObjectProvider objectProvider, bool registerNew = true)
        {
            return RegisterObjectProviderAndReturnGetter<T>(container, LiteContainerUtilities.GetMemberName(member), objectProvider, registerNew);
        }

        public static Func<T> RegisterSingleton<T>(this ILiteContainer container, string objectIdentifier, Func<T> createObject)
        {
            return RegisterObjectProviderAndReturnGetter<T>(container, objectIdentifier, new SingletonObjectProvider(() => createObject()), true);
        }

        public static Func<T> RegisterSingleton<T>(this ILiteContainer container, Expression<Func<Func<T>>> member, Func<T> createObject)
        {
            return container.RegisterSingleton(LiteContainerUtilities.GetMemberName(member), createObject);
        }

        /// <summary>
        /// An object with no name of its own: it is found through its getter or by its type.
        /// </summary>
        public static Func<T> RegisterSingleton<T>(this ILiteContainer container, Func<T> createObject)
        {
            return container.RegisterSingleton(Guid.NewGuid().ToString(), createObject);
        }

        public static Func<T> RegisterInstance<T>(this ILiteContainer container, T instance)
        {
            return container.RegisterSingleton(() => instance);
        }

        private static Func<T> RegisterObjectProviderAndReturnGetter<T>(ILiteContainer container, string objectIdentifier, IObjectProvider objectProvider, bool registerNew)
        {
            container.Register(objectIdentifier, typeof(T), objectProvider, registerNew);
            return container.GetObjectGetter<T>(objectIdentifier);
        }
    }
}
