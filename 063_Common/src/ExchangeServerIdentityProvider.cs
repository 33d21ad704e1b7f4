using Enterprise.Common;

namespace Common
{
    /// <summary>
    /// This Exchange server's identity in statistics: the host name its scanners record.
    /// </summary>
    public sealed class ExchangeServerIdentityProvider : IExchangeServerIdentityProvider
    {
        public ExchangeServerIdentityProvider(string serverIdentifier)
        {
            ServerIdentifier = Guard.GetNotNull(serverIdentifier, "serverIdentifier");
        }

        public string ServerIdentifier { get; private set; }
    }
}
