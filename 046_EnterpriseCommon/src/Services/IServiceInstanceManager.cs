/*
 * Invokes object-to-object delegates, sets up and invalidates a connection, and raises established
 * and lost events, the lost event carrying an exception.
 */
using System;

using Enterprise.Common.Threading;


namespace Enterprise.Common.Services
{
    [Concurrent]
    public interface IServiceInstanceManager
    {
        object Invoke(Func<object, object> invokeAction);

        void EstablishConnection();

        void InvalidateConnection();

        event Action ConnectionEstablished;

        event Action<Exception> ConnectionLost;
    }
}
