using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Localizing;
using EnterpriseResources;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The resource providers every part reads its texts through.
    /// </summary>
    public class LocalizingTests
    {
        [Fact]
        public void EnterpriseFactoryServesItsOwnBrandAndInvariantSets()
        {
            var provider = new EnterpriseResourcesProviderFactory().CreateResourceProvider(new CultureInfo("ru"));

            Assert.Equal("Server_ConnectionLost {0}", provider.GetString_Server_ConnectionLost());
            Assert.Equal("Common_ProductName", provider.GetString_Common_ProductName());
            Assert.Equal(".html", provider.GetString_ReportExtension());
            Assert.False(provider.HasResource("NoSuchKey"));
            Assert.Contains("NoSuchKey", Assert.Throws<KeyNotFoundException>(() => provider.GetResource("NoSuchKey")).Message);
        }

        [Fact]
        public void FirstFactoryHoldingTheKeyWins()
        {
            var provider = new ResourceProviderFactoryAggregator(new IResourceProviderFactory[]
            {
                new FixedFactory(new Dictionary<string, object> { { "Brand", "Product" } }),
                new FixedFactory(new Dictionary<string, object> { { "Brand", "Enterprise" }, { "Other", "Enterprise" } })
            }).CreateResourceProvider(CultureInfo.InvariantCulture);

            Assert.Equal("Product", provider.GetResource("Brand"));
            Assert.Equal("Enterprise", provider.GetResource("Other"));
            Assert.Throws<KeyNotFoundException>(() => provider.GetResource("Missing"));
        }

        private sealed class FixedFactory : IResourceProviderFactory
        {
            private readonly Dictionary<string, object> _resources;

            public FixedFactory(Dictionary<string, object> resources)
            {
                _resources = resources;
            }

            public IResourceProvider CreateResourceProvider(CultureInfo cultureInfo)
            {
                return new FixedProvider(_resources);
            }
        }

        private sealed class FixedProvider : ResourceProviderBase
        {
            private readonly Dictionary<string, object> _resources;

            public FixedProvider(Dictionary<string, object> resources)
            {
                _resources = resources;
            }

            protected override bool FindResource(string resourceName, out object resource)
            {
                return _resources.TryGetValue(resourceName, out resource);
            }
        }
    }
}
