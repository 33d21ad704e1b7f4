/*
 * Wraps a facade so that it can still be called after disposal. Dispose swaps the wrapped facade
 * for a ReactiveTestsApplicationFacadeStub and only then disposes the old one. Later RiseEvent
 * calls reach the stub instead of a disposed object.
 */
using System;
using Enterprise.Common;
using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests
{
    /// <summary>
    /// DisposeTolerantReactiveTestsApplicationFacadeDecorator provides dipose tolerance, because after disposing of wrapped facade it is set to stub.
    /// </summary>
    internal class DisposeTolerantReactiveTestsApplicationFacadeDecorator : IReactiveTestsApplicationFacade
    {
        /// <summary>
        /// This field is not readonly because Dispose replaces it with the stub.
        /// </summary>
        IReactiveTestsApplicationFacade _wrappedFacade;

        public DisposeTolerantReactiveTestsApplicationFacadeDecorator(IReactiveTestsApplicationFacade wrappedFacade)
        {
            AdvancedGuard.CheckValuesNotNull(new {wrappedFacade});
            _wrappedFacade = wrappedFacade;
        }

        public void RiseEvent(ReactiveTestsEvent eventToRise)
        {
            _wrappedFacade.RiseEvent(eventToRise);
        }

        public void Dispose()
        {
            var wrappedFacade = _wrappedFacade;
            // The stub is assigned before the old facade is disposed, so the field already holds
            // the stub even if that disposal throws.
            _wrappedFacade = new ReactiveTestsApplicationFacadeStub();
            
            (wrappedFacade as IDisposable).DisposeIfNotNull();
        }
    }
}
