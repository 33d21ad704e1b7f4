/*
 * Hands out a function that fetches a named object from the Spring context only when called.
 * Spring supplies the context through IApplicationContextAware.
 */
using System;
using Enterprise.Common.Utilities;
using Spring.Context;
using Spring.Objects.Factory;

namespace Enterprise.Common.Spring.Facade
{
    internal sealed class LazyMediator<T> : IApplicationContextAware
    {
        private readonly string _objectName;

        public LazyMediator(string objectName)
        {
            Guard.CheckNotEmpty(
                objectName, "objectName");
            _objectName = objectName;
        }

        public Func<T> ObjectAccessorFunctor
        {
            get
            {
                // The context is read each time the function runs, not when the function is handed
                // out.
                return () => (T)ApplicationContext.GetObject(_objectName);
            }
        }

        public IApplicationContext ApplicationContext { private get; set; }
    }
}
