using Enterprise.Common;

namespace Common
{
    /// <summary>
    /// The identifier under which this Exchange server's statistics are recorded.
    /// </summary>
    public interface IExchangeServerIdentityProvider : IServerIdentityProvider
    {
    }
}
