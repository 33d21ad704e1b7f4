/*
 * Extends remote call registration with shutting down remote call handling.
 */
namespace Enterprise.Common.Remoting
{
    public interface IRemoteCallsManager : IRemoteCallsMonitor
    {
        void ShutdownRemoteCallsHandling();
    }
}
