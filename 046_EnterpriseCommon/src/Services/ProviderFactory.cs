/*
 * Creates COM-backed providers: the CLSID is fixed at construction and must not be empty, and each
 * GetProvider call activates it on the named server and wraps the result as an IProvider.
 */
using System;
using Enterprise.Common.Interop.Interfaces;

namespace Enterprise.Common.Services
{
    public sealed class ProviderFactory : IProviderFactory
    {
        private readonly Guid _providerClsid;

        public ProviderFactory(Guid providerClsid)
        {
            Guard.CheckTrue<ArgumentOutOfRangeException>(providerClsid != Guid.Empty, () =>
            {
                return new ArgumentOutOfRangeException("providerClsid");
            });

            _providerClsid = providerClsid;
        }

        public IProvider GetProvider(string serverName)
        {
            Guard.CheckNotEmpty(serverName, "serverName");

            var providerType = Type.GetTypeFromCLSID(_providerClsid, serverName);
            // The cast throws InvalidCastException if the created object does not implement
            // IComProvider.
            return new ComProviderAdapter((IComProvider)Activator.CreateInstance(providerType));
        }
    }
}
