/*
 * Adds convenience extensions: one creates a provider from a culture name, and the others fetch
 * resources typed as string, Bitmap or Icon.
 */
using System.Drawing;
using System.Globalization;


namespace Enterprise.Common.Localizing
{
    public static class ResourceProviderExtensions
    {
        public static IResourceProvider CreateResourceProvider(this IResourceProviderFactory resourceProviderFactory, string cultureName)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProviderFactory);

            // An unknown or malformed culture name makes the CultureInfo constructor throw an
            // ArgumentException-derived exception.
            return resourceProviderFactory.CreateResourceProvider(new CultureInfo(cultureName));
        }

        public static string GetString(this IResourceProvider resourceProvider, string resourceName)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            // The as cast returns null both when the resource is missing and when it has another
            // type, so callers get null instead of an exception.
            return resourceProvider.GetResource(resourceName) as string;
        }
        public static Bitmap GetBitmap(this IResourceProvider resourceProvider, string resourceName)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            return resourceProvider.GetResource(resourceName) as Bitmap;
        }
        public static Icon GetIcon(this IResourceProvider resourceProvider, string resourceName)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            return resourceProvider.GetResource(resourceName) as Icon;
        }
    }
}
