/*
 * Stub facade whose RiseEvent discards every event it receives.
 */
namespace ReactiveTests.Interfaces
{
    public class ReactiveTestsApplicationFacadeStub : IReactiveTestsApplicationFacade, IEventRiser
    {
        public void RiseEvent(ReactiveTestsEvent eventToRise)
        {
        }
    }
}
