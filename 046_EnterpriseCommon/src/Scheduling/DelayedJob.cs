using System;
using System.Threading;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Scheduling
{
   /// <summary>
   /// One-shot timer that hands the action to the job executer once the delay passes. Cancel before
   /// then keeps the action from being queued.
   /// </summary>
   internal sealed class DelayedJob : ICancelableDelayedJob
   {
      private readonly IJobExecuter _jobExecuter;
      private readonly Timer _timer;
      private readonly Action _action;

      public DelayedJob(IJobExecuter jobExecuter, TimeSpan delay, Action action)
      {
         _jobExecuter = Guard.GetNotNull(jobExecuter, "jobExecuter");
         if (!delay.IsValidDelay())
         {
            throw new ArgumentOutOfRangeException("delay");
         }
         _action = Guard.GetNotNull(action, "action");
         // The timer is created stopped and started afterwards, so _timer is assigned before the
         // callback can run and dispose it.
         _timer = new Timer(TimerCallbackHandler, null, TimeSpanExtensions.InfinityDelay, TimeSpanExtensions.InfinityDelay);
         _timer.Change(delay, TimeSpanExtensions.InfinityDelay);
      }

      public void Dispose()
      {
         _timer.Dispose();
      }

      public void Cancel()
      {
         Dispose();
      }

      private void TimerCallbackHandler(object state)
      {
         // The timer is released first. The action runs through the job executer, not on the timer
         // thread.
         Dispose();
         try
         {
            _jobExecuter.Add(_action);
         }
         catch (ObjectDisposedException)
         {
            /* NOTE: Timer callback can be executed after call to Dispose method because 
             * execution callback may be already scheduled. It is impossible to tell, is callback 
             * already scheduled or not. In the worst case it will ignore the disposed object.
             */
         }
      }
   }
}
