using System;

namespace Enterprise.Common.Localizing
{
    public static class EnterpriseResourcesBrandInvariantResourceProviderHelper
    {
        public static string GetString_ReportExtension(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A non-string resource makes the cast throw, and a null resource comes back as null.
            return (string)resourceProvider.GetResource("ReportExtension");
        }
    }
}
