namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Helper class for resource provider settings managment.
    /// </summary>
    public class ResourceProviderApplier
    {
        readonly IResourceProvider _resourceProvider;


        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceProviderApplier"/> class.
        /// </summary>
        /// <param name="resourceProvider">The string resources provider.</param>
        public ResourceProviderApplier(IResourceProvider resourceProvider)
        {
            // This only stores the provider; the global default changes only when
            // SetupResourceProvider is called.
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
        }

        /// <summary>
        /// Setups the resource provider.
        /// </summary>
        public void SetupResourceProvider()
        {
            // This replaces the process-wide default provider, which affects every later caller
            // that reads ResourceProvider.Default.
            ResourceProvider.Default = _resourceProvider;
        }
    }

}
