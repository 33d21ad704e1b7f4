/*
 * Wraps an IResourceProvider in typed, named accessors for a fixed set of string resources. Each
 * extension method checks the provider for null, asks it for one hard-coded key, and casts the
 * result to string. The methods share no state, so they can be called in any order.
 */
using System;
using System.Resources;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Callers write provider.GetString_Common_ProductName(). No result is cached, so each call
    /// goes back to the provider.
    /// </summary>
    public static class EnterpriseResourcesBrandResourceProviderHelper
    {
        public static string GetString_AdminConsole_ConnectionToServerFailedMessage(this IResourceProvider resourceProvider)
        {
            // An extension method can be called on a null receiver without a
            // NullReferenceException, so this explicit check makes every accessor fail the same
            // way, naming the parameter.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The explicit cast throws InvalidCastException if the provider returns a non-string
            // object. A null result passes through as null.
            return (string)resourceProvider.GetResource("AdminConsole_ConnectionToServerFailedMessage");
        }

        public static string GetString_Backup_SendForAnalysis(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Backup_SendForAnalysis");
        }

        public static string GetString_Backup_SendForAnalysisDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Backup_SendForAnalysisDescription");
        }

        public static string GetString_Bootstrapper_Copyright_Text(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Bootstrapper_Copyright_Text");
        }

        public static string GetString_Common_ProductName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Common_ProductName");
        }

        /// <summary>
        /// The key literal mirrors the method name after GetString_. If a resource is renamed, both
        /// the method and the literal must change, because nothing checks that they agree.
        /// </summary>
        public static string GetString_Licensing_CantRegKeyBlacklisted(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Licensing_CantRegKeyBlacklisted");
        }

        public static string GetString_Licensing_KeyExpiredBeforeUpdateDate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Licensing_KeyExpiredBeforeUpdateDate");
        }

        public static string GetString_RootPane_Copyright(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("RootPane_Copyright");
        }

        public static string GetString_Update_InternetSource(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Update_InternetSource");
        }

        /// <summary>
        /// A new accessor follows the same steps: null guard, then one keyed lookup cast to string.
        /// </summary>
        public static string GetString_Updater_DnsCantResolveName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Updater_DnsCantResolveName");
        }

    }
}
