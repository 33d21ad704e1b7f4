using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests
{
    /// <summary>
    /// IReactiveTestsApplicationFacadeProvider provides an instance of <see cref="IReactiveTestsApplicationFacade"/>.
    /// </summary>
    public interface IReactiveTestsApplicationFacadeProvider
    {
        /// <summary>
        /// ReactiveTestsApplicationFacade returns an instance of <see cref="IReactiveTestsApplicationFacade"/>.
        /// </summary>
        IReactiveTestsApplicationFacade ReactiveTestsApplicationFacade { get; }
    }
}
