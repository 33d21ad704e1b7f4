/*
 * Counts remote calls that are in progress so that shutdown can block until every registered call
 * has finished. RegisterRemoteCall increments the shared counter under _sync and returns a handle;
 * finishing or disposing that handle decrements the counter and wakes any waiters. Once
 * ShutdownRemoteCallsHandling sets the flag, new registrations throw, and that method waits until
 * the counter reaches zero.
 */
using Enterprise.Common.Threading;
using System.Threading;

namespace Enterprise.Common.Remoting
{
	public class RemoteCallsManager : IRemoteCallsManager, IRemoteCallsMonitor
	{
		private readonly object _sync = new object();

      private int _callsCount;

	   private bool _isShutDown;

	   /// <summary>
	   /// Each handle deregisters at most once: the _callFinished flag makes repeated
	   /// RemoteCallFinished or Dispose calls on the same instance no-ops.
	   /// </summary>
	   private sealed class RemoteCall : IRemoteCall
      {
         private readonly RemoteCallsManager _callsManager;

         private bool _callFinished;

         public RemoteCall(RemoteCallsManager callsManager)
         {
            _callsManager = callsManager;
         }

         public void RemoteCallFinished()
         {
            if (_callFinished)
            {
               return;
            }
            _callFinished = true;
            _callsManager.DeregisterRemoteCall();
         }

         public void Dispose()
         {
            RemoteCallFinished();
         }
      }

      public void ShutdownRemoteCallsHandling()
      {
         lock (_sync)
         {
            _isShutDown = true;
            while (_callsCount > 0)
            {
               // Monitor.Wait releases _sync while blocked, so DeregisterRemoteCall can take the
               // lock, decrement the counter and pulse; the loop then checks the count again.
               Monitor.Wait(_sync);
            }
         }
      }

      public IRemoteCall RegisterRemoteCall()
      {
         lock (_sync)
         {
            if (_isShutDown)
            {
               throw new RemoteCallHandlingStoppedException();
            }
            // The counter is incremented under the same lock that reads the shutdown flag, so a
            // shutdown that has started can never miss a call registered after the flag was set.
            _callsCount++;
         }
         return new RemoteCall(this);
      }

      internal void DeregisterRemoteCall()
      {
         lock (_sync)
         {
            _callsCount--;
            // PulseAll wakes every thread blocked in ShutdownRemoteCallsHandling, and each one
            // checks the counter again.
            Monitor.PulseAll(_sync);
         }
      }
   }
}
