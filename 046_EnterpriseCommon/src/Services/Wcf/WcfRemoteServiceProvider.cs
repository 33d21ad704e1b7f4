/*
 * Specialises the remote service provider base for WCF. It wraps the local provider in a
 * LocalWrapper and supplies a LocalInterceptor for each service wrapper that the base passes to
 * CreateMethodInterceptor. GetService<T> is a typed shortcut over the base's Type-based lookup.
 */
using AopAlliance.Intercept;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Remoting;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfRemoteServiceProvider : RemoteServiceProviderBase, IWcfServiceProvider
    {
        public WcfRemoteServiceProvider(IProvider localProvider, IRemoteWrapperFactory remoteWrapperFactory, IComponentLogger<RemoteProviderEvent> logger,
                                        IResourceProvider resourceProvider, string serverName)
            : base(new LocalWrapper(localProvider), remoteWrapperFactory, logger, resourceProvider, serverName)
        {
        }

        #region IWcfServiceProvider Members

        public T GetService<T>() where T : class
        {
            // The cast throws InvalidCastException if the base returns an object that is not a T.
            return (T)GetService(typeof(T));
        }

        #endregion

        protected override IMethodInterceptor CreateMethodInterceptor(IServiceWrapper wrapper)
        {
            return new LocalInterceptor(wrapper);
        }
    }
}
