/*
 * Builds a new Exchange web services subset through the given object creator and fills its
 * WebServices list from the provider, which is queried again on every Create call.
 */
using Configuration.SecurityForExchange.ExchangeWebServices;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Configuration;

namespace Service.Configuration
{
    public sealed class ExchangeWebServicesSubsetFactory
    {
        private readonly IExchangeWebServiceListProvider _webServiceListProvider;

        public ExchangeWebServicesSubsetFactory(IExchangeWebServiceListProvider webServiceListProvider)
        {
            _webServiceListProvider = Guard.GetNotNull(webServiceListProvider, "webServiceListProvider");
        }

        public IExchangeWebServicesSubset Create(IObjectCreator objectCreator)
        {
            var subset = objectCreator.CreateObject<IExchangeWebServicesSubset>();
            // An empty provider result leaves the list as the new object created it.
            subset.WebServices.AddRange(_webServiceListProvider.GetServiceList());

            return subset;
        }
    }
}
