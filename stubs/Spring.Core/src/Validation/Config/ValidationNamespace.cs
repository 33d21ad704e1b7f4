// Stand-in for Spring.NET's Spring.Validation.Config namespace: 046's XmlUtils imports it and uses nothing from it, so it only has to exist.
namespace Spring.Validation.Config
{
    internal static class ValidationNamespace
    {
    }
}
