/*
 * Invokes object-to-object delegates on a remote target, takes connection lost and restored
 * notifications, and raises events for remoting errors and target acquisition.
 */
using System;

using Enterprise.Common.Threading;


namespace Enterprise.Common.Services
{
    [Concurrent]
    public interface IServiceWrapper
    {
        event Action<Exception> RemotingErrorOccured;
        event Action RemoteTargetAcquired;


        object Invoke(Func<object, object> invokeAction);

        void OnConnectionLost();
        void OnConnectionRestored();

        void AquireRemoteTarget();
    }
}
