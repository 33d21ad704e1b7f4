/*
 * Adds no members to its base: a read-only, prototype-based storage fixed to
 * IExchangeWebServicesSubset, usable only through a derived class.
 */
using Configuration.SecurityForExchange.ExchangeServer;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ExchangeWebServices
{
    public abstract class ExchangeWebServicesSubsetProvider : ReadonlyPrototypeBasedSubsetStorage<IExchangeWebServicesSubset>
    {
    }
}
