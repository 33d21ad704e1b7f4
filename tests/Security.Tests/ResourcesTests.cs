using System;
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Localizing;
using StringResources;
using Ui.GraphicResources;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The product string and icon sets (028, 021, 008) as their factories serve them.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void ProductFactoryServesDisplayTextParsedValuesAndTheEnterpriseSets()
        {
            var strings = new StringResourcesProviderFactory().CreateResourceProvider(new CultureInfo("ru"));

            Assert.Equal("Service_Watchdog_ItemSentSuccessfully mail", string.Format(strings.GetString_Service_Watchdog_ItemSentSuccessfully(), "mail"));
            Assert.Equal("watchdog", strings.GetString_Installer_ServiceName());
            Assert.NotEqual(Guid.Empty, new Guid(strings.GetString_Installer_WatchdogApplicationId()));
            Assert.Equal(".html", strings.GetString_ReportExtension());
            Assert.Throws<KeyNotFoundException>(() => strings.GetResource("NoSuchKey"));
        }

        [Fact]
        public void IconsAreServedByName()
        {
            var icons = new UiGraphicResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);

            Assert.Equal(16, icons.GetIcon_AddServer().Width);
            // a name neither the product set nor the enterprise set holds
            Assert.Throws<KeyNotFoundException>(() => icons.GetResource("NoSuchIcon"));
        }
    }
}
