namespace Enterprise.Common.Services
{
    public static class ProviderExtensions
    {
        /// <summary>
        /// Fails with ContractViolationException when the provider returns null or an instance not
        /// assignable to T.
        /// </summary>
        public static T GetService<T>(this IProvider provider)
        {
            var service = provider.GetService(typeof(T));

            Guard.CheckNotNull(service, () => new ContractViolationException("IProvider.GetService returned null."));

            // Asked of the object itself: a WCF proxy under Mono may report IClientChannel as its type
            // while it serves the contract.
            if (!(service is T))
                throw new ContractViolationException(string.Format("IProvider.GetService returned {0} in a request for {1} which is not supported by {2}.", service.GetType(), typeof(T), service.GetType()));

            return (T)service;
        }
    }
}
