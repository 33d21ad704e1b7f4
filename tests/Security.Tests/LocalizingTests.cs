/*
 * Checks how texts are looked up by key. The product's resource factory must resolve one key from
 * each resource set it combines, even for the "ru" culture, and must throw for an unknown key. An
 * aggregator of factories asks its factories in order and takes the first one that holds the key.
 * Two small fixed classes supply dictionaries to the aggregator, so the lookup order can be seen.
 */
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Localizing;
using StringResources;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The resource providers every part reads its texts through.
    /// </summary>
    public class LocalizingTests
    {
        /// <summary>
        /// The product's factory, as each program's container creates it, reaches every set it joins
        /// (one key held by each set alone), in a culture none of them is translated to.
        /// </summary>
        [Fact]
        public void ProductFactoryReachesEachOfItsSetsAndTheEnterpriseOnes()
        {
            var provider = new StringResourcesProviderFactory().CreateResourceProvider(new CultureInfo("ru"));

            // Each key is passed as the assertion message, so a failure names the set that was not
            // reached.
            Assert.All(new[]
                {
                    "AdminConsole_ProductNameTop", "Notifications_InfectedExpander", "CytazoAgreement", "Backup_ObjectSentToAnalysis", "Installer_ServiceName",
                    "Antivirus_BackgroundScanTask", "Bootstrapper_Copyright_Text", "ReportExtension"
                },
                key => Assert.True(provider.HasResource(key), key));
            // An unknown key throws KeyNotFoundException whose message contains the key, instead
            // of returning a value.
            Assert.Contains("NoSuchKey", Assert.Throws<KeyNotFoundException>(() => provider.GetResource("NoSuchKey")).Message);
        }

        [Fact]
        public void FirstFactoryHoldingTheKeyWins()
        {
            // "Brand" is held by both factories and "Other" only by the second: the first result
            // comes from the first factory, and the second shows that a later factory is still
            // asked when an earlier one lacks the key.
            var provider = new ResourceProviderFactoryAggregator(new IResourceProviderFactory[]
            {
                new FixedFactory(new Dictionary<string, object> { { "Brand", "Product" } }),
                new FixedFactory(new Dictionary<string, object> { { "Brand", "Enterprise" }, { "Other", "Enterprise" } })
            }).CreateResourceProvider(CultureInfo.InvariantCulture);

            Assert.Equal("Product", provider.GetResource("Brand"));
            Assert.Equal("Enterprise", provider.GetResource("Other"));
        }

        private sealed class FixedFactory : IResourceProviderFactory
        {
            private readonly Dictionary<string, object> _resources;

            public FixedFactory(Dictionary<string, object> resources)
            {
                _resources = resources;
            }

            /// <summary>
            /// Returns a provider over the same dictionary whatever culture is asked for, so
            /// culture plays no part in the aggregator check.
            /// </summary>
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

            /// <summary>
            /// FindResource is the only lookup hook: TryGetValue returns false for a missing key,
            /// which leaves the key to the next factory in the aggregator.
            /// </summary>
            protected override bool FindResource(string resourceName, out object resource)
            {
                return _resources.TryGetValue(resourceName, out resource);
            }
        }
    }
}
