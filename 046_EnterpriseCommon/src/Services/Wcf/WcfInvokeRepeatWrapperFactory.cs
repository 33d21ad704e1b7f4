/*
 * Gives each target a repeat wrapper with the same try count and wait. The defaults are 6 tries 5
 * seconds apart, so a call that keeps failing is abandoned after five waits, 25 seconds plus the
 * time of the calls.
 */
using System;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfInvokeRepeatWrapperFactory<T> : WcfInvokeWrapperFactory<T> where T : class
    {
        private const int DefaultRepeatTries = 6;
        private readonly int _repeatTries;

        private static readonly TimeSpan DefaultInvocationRepeatTime = TimeSpan.FromSeconds(5);
        private readonly TimeSpan _invokationRepeatWaitTime;

        public WcfInvokeRepeatWrapperFactory(int repeatTries, TimeSpan invokationRepeatWaitTime)
        {
            // Both limits are checked here and again by each wrapper's constructor.
            Guard.CheckTrue(repeatTries > 0, "repeatTries");
            Guard.CheckTrue(invokationRepeatWaitTime > TimeSpan.Zero, "invokationRepeatWaitTime");

            _repeatTries = repeatTries;
            _invokationRepeatWaitTime = invokationRepeatWaitTime;
        }

        public WcfInvokeRepeatWrapperFactory()
            : this(DefaultRepeatTries, DefaultInvocationRepeatTime)
        {
        }

        public override WcfInvokeWrapper<T> CreateInvokeWrapper(T target)
        {
            return new WcfInvokeRepeatWrapper<T>(target, _invokationRepeatWaitTime, _repeatTries);
        }
    }
}
