/*
 * Hands out a new WcfServiceWrapper for any contract type. Every wrapper it creates shares the one
 * endpoint describer given at construction, so all of them resolve their addresses and bindings
 * through that describer.
 */
namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfServiceWrapperFactory : IWcfServiceWrapperFactory
    {
        private readonly IWcfServiceEndpointDescriber _serviceEndpointDescriber;

        public WcfServiceWrapperFactory(IWcfServiceEndpointDescriber serviceEndpointDescriber)
        {
            AdvancedGuard.CheckValuesNotNull(serviceEndpointDescriber);
            _serviceEndpointDescriber = serviceEndpointDescriber;
        }

        #region IWcfServiceWrapperFactory Members

        public IWcfServiceWrapper<T> GetWrapper<T>() where T : class
        {
            return new WcfServiceWrapper<T>(_serviceEndpointDescriber);
        }

        #endregion
    }
}
