// Stand-in for the reactive tests server's client (ReactiveTests.Core), which is not in the tree: only the
// endpoint describer that 049's ReactiveTestsApplicationFacadeProvider creates. It describes the test server's
// services on the given host over net.tcp.
using Enterprise.Common.Services.Wcf;

namespace ReactiveTests.Core.Communication
{
    public class ReactiveTestsEndpointDescriber : WcfServiceTcpEndpointDescriber
    {
        private const int ReactiveTestsServerPort = 8731;

        public ReactiveTestsEndpointDescriber(string serverAddress)
            : base(serverAddress, ReactiveTestsServerPort)
        {
        }
    }
}
