/*
 * Names the two connection events, lost and established.
 */
namespace Enterprise.Common.Services
{
    public enum RemoteProviderEvent
    {
        ConnectionLost,
        ConnectionEstablished
    }
}
