/*
 * Adds explicit connection setup and lost and established events to a service provider.
 */
using System;

namespace Enterprise.Common.Services
{
    public interface IRemoteServiceProvider : IProvider
    {
        void EstablishConnection();
        
        event Action ConnectionLost;
        event Action ConnectionEstablished;
    }
}
