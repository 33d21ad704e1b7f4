namespace Enterprise.Common
{
    /// <summary>
    ///     Provides identifier of server.
    /// </summary>
    public interface IServerIdentityProvider
    {
        /// <summary>
        ///     Returns identifier of server(server name).
        /// </summary>
        string ServerIdentifier { get; }
    }
}
