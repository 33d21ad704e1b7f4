/*
 * Registers a remote call and returns an object that represents it.
 */
namespace Enterprise.Common.Remoting
{
    public interface IRemoteCallsMonitor
    {
        IRemoteCall RegisterRemoteCall();
    }
}
