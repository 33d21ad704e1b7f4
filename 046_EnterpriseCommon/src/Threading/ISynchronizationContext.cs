/*
 * A disposable context that runs actions through Send or Post.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface ISynchronizationContext : IDisposable
    {
        void Send(Action action);
        void Post(Action action);
    }
}
