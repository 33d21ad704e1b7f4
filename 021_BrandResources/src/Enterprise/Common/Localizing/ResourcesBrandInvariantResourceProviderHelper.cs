using System;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Reads the product brand strings that are the same in every language
    /// (BrandResources.Invariant.Properties.Resources) from any IResourceProvider by key.
    /// </summary>
    public static class ResourcesBrandInvariantResourceProviderHelper
    {
        /// <summary>
        /// The vendor name Exchange stamps on scanned messages.
        /// </summary>
        public static string GetString_Antivirus_StampVendorName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Antivirus_StampVendorName");
        }

        /// <summary>
        /// The name of the Windows service.
        /// </summary>
        public static string GetString_Installer_ServiceName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ServiceName");
        }

        /// <summary>
        /// The service's DCOM AppID; callers parse it as a Guid.
        /// </summary>
        public static string GetString_Installer_WatchdogApplicationId(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_WatchdogApplicationId");
        }

        /// <summary>
        /// The object store namespace; callers parse it as a Guid.
        /// </summary>
        public static string GetString_ObjectStore_NamespaceId(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("ObjectStore_NamespaceId");
        }

        /// <summary>
        /// The performance counter category of the mailbox antivirus.
        /// </summary>
        public static string GetString_PerformanceCounters_MailboxAntivirusCategoryName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("PerformanceCounters_MailboxAntivirusCategoryName");
        }

        /// <summary>
        /// The performance counter category of the transport antivirus.
        /// </summary>
        public static string GetString_PerformanceCounters_TransportAntivirusCategoryName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("PerformanceCounters_TransportAntivirusCategoryName");
        }

        /// <summary>
        /// The application identifier given to the antispam engine; callers parse it as an int.
        /// </summary>
        public static string GetString_Service_ApplicationIdentifier(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Service_ApplicationIdentifier");
        }
    }
}
