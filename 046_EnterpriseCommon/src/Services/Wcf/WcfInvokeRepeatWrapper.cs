/*
 * Invocation wrapper that retries a call on CommunicationException: each failure raises the
 * remoting-error event, and while tries remain it sleeps for the wait time and calls again; a
 * success raises the target-acquired event. Other exception types pass straight through without
 * event or retry.
 */
using System;
using System.Threading;
using System.ServiceModel;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfInvokeRepeatWrapper<T> : WcfInvokeWrapper<T> where T : class
    {
        private readonly TimeSpan _invokationRepeatWaitTime;
        private readonly int _repeatTries;

        public WcfInvokeRepeatWrapper(T target, TimeSpan invokationRepeatWaitTime, int repeatTries) : base(target)
        {
            AdvancedGuard.CheckValuesNotNull(new { target });
            // repeatTries counts attempts, not retries; 1 means a single try with no wait.
            Guard.CheckTrue(repeatTries > 0, "maxTries");
            Guard.CheckTrue(invokationRepeatWaitTime > TimeSpan.Zero, "invokationRepeatWaitTime");

            _invokationRepeatWaitTime = invokationRepeatWaitTime;
            _repeatTries = repeatTries;
        }

        public override object Invoke(Func<T, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(new { invokeAction });

            return RecursiveInvoke(invokeAction, _repeatTries);
        }

        private object RecursiveInvoke(Func<T, object> invokeAction, int triesLeft)
        {
            // Decremented first, so it counts attempts left after this one: with 3 tries, attempts
            // run at 2, 1 and 0 left, and the third failure rethrows after two sleeps.
            triesLeft--;
            try
            {
                var result = invokeAction(Target);
                OnTargetAcquired();
                return result;
            }
            catch (CommunicationException exception)
            {
                OnRemotingError(exception);

                if (triesLeft > 0)
                {
                    Thread.Sleep(_invokationRepeatWaitTime);
                    return RecursiveInvoke(invokeAction, triesLeft);
                }

                throw;
            }
        }
    }
}
