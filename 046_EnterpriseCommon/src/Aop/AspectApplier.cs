using System;
using System.Collections.Generic;
using System.Linq;
using AopAlliance.Intercept;
using Spring.Aop.Framework;

namespace Enterprise.Common.Aop
{
    /// <summary>
    /// Wraps a service in a proxy of the requested interface (and the service's other interfaces)
    /// whose calls run the given interceptors, in order, before reaching the service.
    /// </summary>
    public sealed class AspectApplier : IAspectApplier
    {
        private readonly IMethodInterceptor[] _interceptors;

        public AspectApplier(IEnumerable<IMethodInterceptor> interceptors)
        {
            AdvancedGuard.CheckValuesNotNull(new { interceptors });

            _interceptors = interceptors.ToArray();
        }

        public object Apply(object service, Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(new { service, serviceType });

            var factory = new ProxyFactory(service);
            factory.AddInterface(serviceType);
            foreach (var interceptor in _interceptors)
            {
                factory.AddAdvice(interceptor);
            }
            return factory.GetProxy();
        }
    }
}
