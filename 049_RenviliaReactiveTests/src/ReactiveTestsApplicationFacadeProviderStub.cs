using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests
{
    /// <summary>
    /// ReactiveTestsApplicationFacadeProviderStub provides a stub instance of <see cref="IReactiveTestsApplicationFacade"/> as ReactiveTestsApplicationFacade.
    /// </summary>
    public class ReactiveTestsApplicationFacadeProviderStub : IReactiveTestsApplicationFacadeProvider
    {
        public ReactiveTestsApplicationFacadeProviderStub()
        {
            // The stub stands in for the remote facade, so no connection is opened.
            ReactiveTestsApplicationFacade = new ReactiveTestsApplicationFacadeStub();
        }

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        public IReactiveTestsApplicationFacade ReactiveTestsApplicationFacade { get; private set; }
    }
}
