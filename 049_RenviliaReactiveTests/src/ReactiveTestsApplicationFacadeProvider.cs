using System;
using Enterprise.Common;
using Enterprise.Common.Services;
using Enterprise.Common.Services.Wcf;
using ReactiveTests.Core.Communication;
using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests
{
    /// <summary>
    /// ReactiveTestsApplicationFacadeProvider provides an instance of <see cref="IReactiveTestsApplicationFacade"/> to tested application, 
    /// which can be disabled or enabled.
    /// </summary>
    public class ReactiveTestsApplicationFacadeProvider : IReactiveTestsApplicationFacadeProvider, IDisposable
    {
        readonly SwitchableReactiveTestsApplicationFacadeDecorator _reactiveTestsApplicationFacade;
        readonly IWcfServiceWrapper<IReactiveTestsApplicationFacade> _wcfServiceWrapper;

        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsApplicationFacadeProvider"/>.
        /// </summary>
        public ReactiveTestsApplicationFacadeProvider()
            : this("localhost")
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsApplicationFacadeProvider"/>.
        /// </summary>
        /// <param name="reactiveTestsServerAddress">Server address.</param>
        public ReactiveTestsApplicationFacadeProvider(string reactiveTestsServerAddress)
        {
            // The wrapper owns the WCF connection; the provider keeps it so it can dispose it.
            _wcfServiceWrapper = new WcfServiceWrapperFactory(new ReactiveTestsEndpointDescriber(reactiveTestsServerAddress)).GetWrapper<IReactiveTestsApplicationFacade>();
            // Order of wrapping: the switch sits outermost, so disabled calls never reach the
            // dispose-tolerant layer or the remote service.
            _reactiveTestsApplicationFacade = new SwitchableReactiveTestsApplicationFacadeDecorator(new DisposeTolerantReactiveTestsApplicationFacadeDecorator(_wcfServiceWrapper.GetService()));
        }

        /// <summary>
        /// Enabled defines if events are forwarded to <see cref="IReactiveTestsApplicationFacade"/> event riser. 
        /// </summary>
        public bool Enabled
        {
            // Enabled only gates forwarding; the connection stays open while it is false.
            get { return _reactiveTestsApplicationFacade.Enabled; }
            set { _reactiveTestsApplicationFacade.Enabled = value; }
        }

        public IReactiveTestsApplicationFacade ReactiveTestsApplicationFacade
        {
            get { return _reactiveTestsApplicationFacade; }
        }

        public void Dispose()
        {
            // The decorators are disposed before the wrapper, so a late RiseEvent reaches the stub
            // rather than a closed channel.
            _reactiveTestsApplicationFacade.Dispose();
            (_wcfServiceWrapper as IDisposable).DisposeIfNotNull();
        }
    }
}
