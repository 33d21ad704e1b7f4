using System;
using System.Globalization;
using System.Linq;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Joins several factories into one: the first factory whose provider holds a name serves it,
    /// so the order of the factories decides which set overrides which.
    /// </summary>
    public class ResourceProviderFactoryAggregator : IResourceProviderFactory
    {
        private readonly IResourceProviderFactory[] _factories;

        /// <summary>
        /// The array is kept as passed, not copied, and a null element fails only once a provider
        /// is created.
        /// </summary>
        public ResourceProviderFactoryAggregator(IResourceProviderFactory[] factories)
        {
            if (factories == null)
            {
                throw new ArgumentNullException("factories");
            }

            _factories = factories;
        }

        public IResourceProvider CreateResourceProvider(CultureInfo cultureInfo)
        {
            // One provider per factory, in the same order, so the first factory still has the
            // highest priority.
            return new AggregatedResourceProvider(_factories.Select(factory => factory.CreateResourceProvider(cultureInfo)).ToArray());
        }

        private sealed class AggregatedResourceProvider : ResourceProviderBase
        {
            private readonly IResourceProvider[] _providers;

            public AggregatedResourceProvider(IResourceProvider[] providers)
            {
                _providers = providers;
            }

            protected override bool FindResource(string resourceName, out object resource)
            {
                foreach (var provider in _providers)
                {
                    // Checking HasResource first lets a provider that holds a null value still win
                    // over later providers.
                    if (provider.HasResource(resourceName))
                    {
                        resource = provider.GetResource(resourceName);
                        return true;
                    }
                }

                resource = null;
                return false;
            }
        }
    }
}
