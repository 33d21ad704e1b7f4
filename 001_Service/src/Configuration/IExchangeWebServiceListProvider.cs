/*
 * Contract supplying a list of service strings to configuration code.
 */
using System.Collections.Generic;

namespace Service.Configuration
{
    public interface IExchangeWebServiceListProvider
    {
        IEnumerable<string> GetServiceList();
    }
}
