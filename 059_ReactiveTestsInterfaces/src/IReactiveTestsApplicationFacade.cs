using System.ServiceModel;

namespace ReactiveTests.Interfaces
{
    /// <summary>
    /// The service the tested application reaches on the reactive tests server; through it the
    /// application raises its test events.
    /// </summary>
    [ServiceContract]
    public interface IReactiveTestsApplicationFacade : IEventRiser
    {
    }
}
