using System;
using System.Security.Principal;
using ClusterAwareness.Dag;
using ClusterAwareness.Interfaces;

namespace ClusterAwareness
{   
    /// <summary>
    /// Always reports a non-clustered server under the local machine name, with no cluster queries.
    /// </summary>
    public class FakeExchangeServerContext : IExchangeServerContext
    {
        public ExchangeServerInfo Info
        {
            get
            {
                return new ExchangeServerInfo(Environment.MachineName, ServerStatus.NotClustered);
            }
        }
    }
}
