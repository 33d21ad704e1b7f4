/*
 * Runs an intercepted call by reflection on whatever target the service wrapper supplies. The
 * proxy's call therefore passes through the wrapper's Invoke, and the wrapper chooses the real
 * object.
 */
using System;
using System.Reflection;
using AopAlliance.Intercept;
using Enterprise.Common.Localizing;
using Enterprise.Common.SideBySide;

namespace Enterprise.Common.Services
{
    public class LocalInterceptor : IMethodInterceptor
    {
        private readonly IServiceWrapper _serviceWrapper;

        public LocalInterceptor(IServiceWrapper serviceWrapper)
        {
            AdvancedGuard.CheckValuesNotNull(serviceWrapper);
            _serviceWrapper = serviceWrapper;
        }

        public object Invoke(IMethodInvocation invocation)
        {
            AdvancedGuard.CheckValuesNotNull(invocation);

            return _serviceWrapper.Invoke(target => TargetInvocationExceptionSafeInvoke(invocation, target));
        }

        private static object TargetInvocationExceptionSafeInvoke(IMethodInvocation invocation, object target)
        {
            try
            {
                return invocation.Method.Invoke(target, invocation.Arguments);
            }
            catch (TargetException ex)
            {
                // TargetException means the supplied target cannot receive this method, for
                // example a null or an object of another type; it is reported with the method, the
                // target and the original message.
                throw new ApplicationException(string.Format("Error occured while calling {0}: {1} is not a valid target for such a call: {2}.", invocation.Method, target, ex.Message), ex);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection's wrapper is removed so that the service wrapper and callers see the
                // exception the method itself threw.
                throw ex.InnerException;
            }
        }
    }
}
