/*
 * Provider that always reports no Exchange web services, without contacting any directory.
 */
using System.Collections.Generic;

namespace Service.Configuration
{
    public sealed class ExchangeWebServiceListProviderStub : IExchangeWebServiceListProvider
    {
        public IEnumerable<string> GetServiceList()
        {
            return new List<string>();
        }
    }
}
