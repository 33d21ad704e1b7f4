using Enterprise.Common;

namespace Common
{
    /// <summary>
    /// Provides the identifier of this Exchange server, the one its statistics are recorded under.
    /// </summary>
    public interface IExchangeServerIdentityProvider : IServerIdentityProvider
    {
    }
}
