using System;

namespace Enterprise.Common.Services.Wcf
{
    /// <summary>
    /// A provider of WCF services whose channels are closed on Dispose.
    /// </summary>
    public interface IWcfDisposableServiceProvider : IProvider, IDisposable
    {
    }
}
