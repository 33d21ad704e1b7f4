/*
 * Spring AOP interceptor that sends each intercepted call through a service wrapper, which chooses
 * the target object; the method is then invoked on that target by reflection inside an activation
 * context. Reflection failures become ordinary exceptions: a target of the wrong kind becomes an
 * ApplicationException naming the method and target, and an exception thrown by the method itself
 * is rethrown unwrapped.
 */
using System;
using System.Reflection;
using AopAlliance.Intercept;
using Enterprise.Common.SideBySide;
using Spring.Aop;
using IRemotingActivationContext = Enterprise.Common.SideBySide.IActivationContext;

namespace Enterprise.Common.Services
{
    internal sealed class RemotingInterceptor : IMethodInterceptor
    {
        private readonly IServiceWrapper _wrappedRemoteWrapper;
        private readonly IRemotingActivationContext _activationContext;

        public RemotingInterceptor(IServiceWrapper wrappedRemoteWrapper, IRemotingActivationContext activationContext)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { wrappedRemoteWrapper, activationContext });

            _wrappedRemoteWrapper = wrappedRemoteWrapper;
            _activationContext = activationContext;
        }

        object IMethodInterceptor.Invoke(IMethodInvocation invocation)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { invocation });

            // The wrapper decides which object the call lands on; the invocation's own target is
            // not used.
            return _wrappedRemoteWrapper.Invoke(target => TargetInvocationExceptionSafeInvoke(invocation, target));
        }

        private object TargetInvocationExceptionSafeInvoke(IMethodInvocation invocation, object target)
        {
            try
            {
                // The context is disposed whether the call returns or throws, so activation covers
                // only this one reflected call.
                using (_activationContext.Activate())
                {
                    return invocation.Method.Invoke(target, invocation.Arguments);
                }
            }
            catch (TargetException exception)
            {
                throw new ApplicationException(
                    string.Format(
                        "Error occured while calling {0}: {1} is not a valid target for such a call: {2}.",
                        invocation.Method,
                        target,
                        exception.Message),
                    exception);
            }
            catch (TargetInvocationException exception)
            {
                // Callers see the exception type the target method threw, not
                // TargetInvocationException.
                throw exception.InnerException;
            }
        }
    }
}
