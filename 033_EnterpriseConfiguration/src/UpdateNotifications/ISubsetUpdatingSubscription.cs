namespace Enterprise.Configuration.UpdateNotifications
{
    using System;

    /// <summary>
    /// A subscription to subset updating or updated events; disposing it unsubscribes the handler.
    /// </summary>
    public interface ISubsetUpdatingSubscription : IDisposable
    {
    }
}
