/*
 * Runs the delegate on a new thread set to the STA apartment before Start, which is required, and
 * blocks the caller until that thread ends.
 */
using System.Threading;

namespace Enterprise.Common.Threading
{
    public static class ThreadHelper
    {
        public static void StartAndJoinThreadInStaApartamentState(ThreadStart threadStart)
        {
            var staThread = new Thread(threadStart);
            staThread.SetApartmentState(ApartmentState.STA);

            staThread.Start();
            staThread.Join();
        }
    }
}
