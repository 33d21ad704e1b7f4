/*
 * Represents a registered remote call that can be marked finished and disposed.
 */
using System;

namespace Enterprise.Common.Remoting
{
    public interface IRemoteCall : IDisposable
    {
        void RemoteCallFinished();
    }
}
