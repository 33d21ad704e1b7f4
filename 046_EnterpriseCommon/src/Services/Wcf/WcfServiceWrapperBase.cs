/*
 * Base for WCF client wrappers: a subclass calls Initialize once, which asks the subclass for a
 * channel factory and a channel, opens both, and keeps the channel as the service proxy that
 * GetService returns. Dispose tears the channel and factory down.
 */
using System;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Enterprise.Common.Services.Wcf
{
    public abstract class WcfServiceWrapperBase<TService, TChannelFactory> : IDisposable where TChannelFactory : ChannelFactory where TService : class
    {
        private TChannelFactory _channelFactory;
        private TService _remoteWcfServiceImplementation;
        private ICommunicationObject _communicationObject;

        protected abstract TChannelFactory CreateChannelFactory(
            Type serviceType, Binding binding, EndpointAddress address);

        protected abstract TService CreateChannel(TChannelFactory channelFactory);

        /// <summary>
        /// Valid only after Initialize; the channel is closed (or aborted, if faulted) before its factory.
        /// </summary>
        public void Dispose()
        {
            // Close on a faulted channel throws, so a faulted one is aborted instead.
            if (_communicationObject.State == CommunicationState.Faulted)
            {
                _communicationObject.Abort();
            }
            else
            {
                _communicationObject.Close();
            }
            _channelFactory.Close();
        }

        public TService GetService()
        {
            // Null until Initialize has run.
            return _remoteWcfServiceImplementation;
        }

        protected void Initialize(Type serviceType, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceType, wcfServiceEndpointDescriber });

            var serviceAddress = new Uri(wcfServiceEndpointDescriber.GetServiceAddress(serviceType));
            var endpointIdentity = EndpointIdentity.CreateSpnIdentity(string.Empty);
            var endpointAddress = new EndpointAddress(serviceAddress, endpointIdentity);
            _channelFactory = CreateChannelFactory(serviceType, wcfServiceEndpointDescriber.GetServiceBinding(), endpointAddress);

            // Identification lets the service learn the client's identity but not act as the
            // client.
            _channelFactory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Identification;

            // Done before Open, since changes to the description after opening have no effect.
            _channelFactory.Endpoint.Contract.SetMaxItemsInObjectGraphToMaxValue();

            _channelFactory.Open();

            _remoteWcfServiceImplementation = CreateChannel(_channelFactory);
            // The proxy is cast to ICommunicationObject for Open, Close and Abort; opening it here
            // makes connection failures surface from Initialize.
            _communicationObject = (ICommunicationObject)_remoteWcfServiceImplementation;
            _communicationObject.Open();
        }
    }
}
