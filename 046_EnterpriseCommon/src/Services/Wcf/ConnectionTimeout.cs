using System;

namespace Enterprise.Common.Services.Wcf
{
    /// <summary>
    /// The open, send and close timeout of the product's WCF hosts and bindings (the WCF default).
    /// </summary>
    public static class ConnectionTimeout
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromMinutes(1);
    }
}
