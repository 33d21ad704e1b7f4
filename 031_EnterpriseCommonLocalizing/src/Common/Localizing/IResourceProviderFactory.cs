using System.Globalization;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Creates the resource provider of one culture.
    /// </summary>
    public interface IResourceProviderFactory
    {
        IResourceProvider CreateResourceProvider(CultureInfo cultureInfo);
    }
}
