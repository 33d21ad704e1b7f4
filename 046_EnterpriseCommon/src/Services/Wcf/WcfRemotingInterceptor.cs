/*
 * Intercepts proxy method calls and runs each one through the invoke wrapper. The wrapper supplies
 * the target instance and surrounds the call. The method is then invoked on that target by
 * reflection, and reflection exceptions are translated so callers see the target method's own
 * exception.
 */
using System;
using System.Reflection;
using AopAlliance.Intercept;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfRemotingInterceptor<T> : IMethodInterceptor where T : class
    {
        private readonly WcfInvokeWrapper<T> _invokeWrapper;

        public WcfRemotingInterceptor(WcfInvokeWrapper<T> invokeWrapper)
        {
            AdvancedGuard.CheckValuesNotNull(invokeWrapper);
            _invokeWrapper = invokeWrapper;
        }

        private static object TargetInvocationExceptionSafeInvoke(IMethodInvocation invocation, T target)
        {
            try
            {
                // Method.Invoke wraps any exception thrown by the target method in a
                // TargetInvocationException.
                return invocation.Method.Invoke(target, invocation.Arguments);
            }
            catch (TargetException exception)
            {
                // TargetException means the target does not fit the method, for example an object
                // of the wrong type.
                throw new ApplicationException(string.Format("Error occured while calling {0}: {1} is not a valid target for such a call: {2}",
                    invocation.Method, target, exception.Message), exception);
            }
            catch (TargetInvocationException exception)
            {
                // Throwing InnerException passes the real exception on to the invoke wrapper and
                // the caller, with its stack trace restarted at this throw.
                throw exception.InnerException;
            }
        }

        #region IMethodInterceptor Members

        public object Invoke(IMethodInvocation invocation)
        {
            AdvancedGuard.CheckValuesNotNull(invocation);
            return _invokeWrapper.Invoke(target => TargetInvocationExceptionSafeInvoke(invocation, target));
        }

        #endregion
    }
}
