/*
 * Wraps a factory delegate so it can be invoked through Build; each Build call runs the delegate
 * again and returns its result.
 */
using System;
using Enterprise.Common.Utilities;

namespace Enterprise.Common.Spring.Facade
{
    public class ObjectFactoryMediator
    {
        private readonly Func<object> _factoryMethod;

        public ObjectFactoryMediator(Func<object> factoryMethod)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { factoryMethod });
            _factoryMethod = factoryMethod;
        }

        public object Build()
        {
            return _factoryMethod.Invoke();
        }
    }
}
