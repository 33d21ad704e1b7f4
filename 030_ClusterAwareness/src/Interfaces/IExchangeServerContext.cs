/*
 * Contract exposing an ExchangeServerInfo value through one read-only Info property.
 */
namespace ClusterAwareness.Interfaces {
    public interface IExchangeServerContext {
        ExchangeServerInfo Info { get; }
    }
}
