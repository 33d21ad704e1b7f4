/*
 * Creates cancelable one-shot delayed jobs that run an action through the supplied job executer
 * once the delay has passed.
 */
using Enterprise.Common.Threading;
using System;

namespace Enterprise.Common.Scheduling
{
   public sealed class DelayedJobExecuter : IDelayedJobExecuter
   {
      private readonly IJobExecuter _jobExecuter;

      public DelayedJobExecuter(IJobExecuter jobExecuter)
      {
         AdvancedGuard.CheckValuesNotNull(new { jobExecuter });
         _jobExecuter = jobExecuter;
      }

      public ICancelableDelayedJob AddDelayedJob(TimeSpan delay, Action action)
      {
         // The delay is validated here with Guard.CheckZeroOrPositive, and DelayedJob then applies
         // its own IsValidDelay check.
         Guard.CheckZeroOrPositive(delay, "delay");
         AdvancedGuard.CheckValuesNotNull(new { action });
         return new DelayedJob(_jobExecuter, delay, action);
      }
   }
}
