/*
 * Guards a proxied method. The call proceeds only when no synchronization context is current;
 * otherwise the aspect throws InvalidOperationException carrying the configured message.
 */
using System;
using AopAlliance.Intercept;
using Enterprise.Common.SideBySide;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Services
{
    public sealed class ProhibitExecutionInSynchronizationContextAspect : IMethodInterceptor
    {
        private readonly string _message;

        public ProhibitExecutionInSynchronizationContextAspect(string message)
        {
            AdvancedGuard.CheckValuesNotNull(message);
            _message = message;
        }

        public object Invoke(IMethodInvocation invocation)
        {
            AdvancedGuard.CheckValuesNotNull(invocation);

            // The check runs before Proceed, so a rejected call never reaches the next interceptor
            // or the target.
            Guard.CheckFalse<InvalidOperationException>(
                CurrentSynchronizationContext.Available, 
                () => new InvalidOperationException("Execution in synchronization context is prohibited: " + _message));

            return invocation.Proceed();
        }
    }
}
