using Enterprise.Common;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.ObjectProviders;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LiteContainer.Spring
{
    public interface IApplicationContextProvider
    {
        global::Spring.Context.IApplicationContext ApplicationContext { get; }
    }

    public class SpringAwareLiteContainerBase
    {
        /// <summary>
        /// Cache this reflection stuff.
        /// </summary>
        private readonly PropertyInfo[] _properties;

        /// <summary>
        /// A way for the child class to easily retrieve objects that are already registered OR registered
        /// with the overload that lazily retrieves from the spring context.
        /// </summary>
        public SpringAwareLiteContainerBase(ILiteContainer container, IApplicationContextProvider applicationContextProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { container });

            Container = container;
            // Read once here so that properties declared in a derived class, including non-public
            // ones, are all found by GetObject.
            _properties = GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance);
            ApplicationContextProvider = applicationContextProvider;
        }

        /// <summary>
        /// Method to get a reference to an object by the propery name that was registered in the constructor.
        /// </summary>
        public object GetObject(string objectName)
        {
            // The name match is case sensitive; no match throws below, and Single throws if hiding
            // leaves two properties with one name.
            var properties = _properties.Where(property => property.Name == objectName).ToArray();

            if (!properties.Any())
            {
                throw new ApplicationException(string.Format("Object {0} not found in lite container", objectName));
            }

            var property = properties.Single();

            // The property must hold a parameterless delegate; any other value makes memberAccess
            // null and the invoke throws.
            var memberAccess = property.GetValue(this, null) as Delegate;

            return memberAccess.DynamicInvoke();
        }

        /// <summary>
        /// The objects that are from a non-lite container.
        /// </summary>
        protected ILiteContainer Container { get; private set; }

        protected Func<T> GetSingletonFromSpring<T>(Expression<Func<Func<T>>> objectName)
        {
            // The body must be a member access; its name is used as the spring object name.
            string memberName = ((MemberExpression)objectName.Body).Member.Name;

            return
                Container.RegisterObjectProviderAndReturnGetter(
                    objectName,
                    new SingletonObjectProvider(() => ApplicationContextProvider.ApplicationContext.GetObject(memberName)),
                    false);
        }
        /// <summary>
        /// Gets an object from a spring context registered in the lite container as a singleton.
        /// It provides an overload that doesn't require a lambda.
        /// </summary>
        protected Func<T> GetSingletonFromSpring<T>(string objectName)
        {
            // The same name serves as the container key and the spring object name.
            Container.Register(objectName, typeof(T), new SingletonObjectProvider(() => ApplicationContextProvider.ApplicationContext.GetObject(objectName)));
            return Container.GetObjectGetter<T>(objectName);
        }

        /// <summary>
        /// I would like to be able to recreate the application context at any time.  
        /// </summary>
        protected IApplicationContextProvider ApplicationContextProvider { get; private set; }

    }
}
