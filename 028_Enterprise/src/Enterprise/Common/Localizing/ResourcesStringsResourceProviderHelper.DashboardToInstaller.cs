/*
 * Gives typed access to localized text for the dashboard, hub protection settings, configuration
 * import and export, and installer screens and messages, with one extension method on
 * IResourceProvider for each resource key. Every method does the same two steps. It rejects a null
 * provider with ArgumentNullException, then passes a fixed verbatim key to GetResource and casts
 * the result to string. This part of the class holds no fields, so the methods need no call order,
 * and each call goes back to the provider. Each method name is GetString_ followed by the exact
 * key text, including its spelling and underscores, so the name tells you the key it reads.
 */
using System;

namespace Enterprise.Common.Localizing
{
    public static partial class ResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// The null test is needed because C# lets an extension method be called on a null
        /// reference without failing at the call site. Without the test, the failure would be a
        /// NullReferenceException from inside GetResource rather than an ArgumentNullException that
        /// names the argument.
        /// </summary>
        public static string GetString_Dashboard_VirtualServer(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                // This verbatim literal becomes the exception's ParamName. It is plain text, so
                // renaming the parameter would not update it, and the two must be kept equal by
                // hand.
                throw new ArgumentNullException(@"resourceProvider");
            }

            // The explicit cast throws InvalidCastException if the provider returns a non-string
            // object for this key. A null result passes through the cast and is returned as null,
            // so callers that display this text must be ready for null.
            return (string)resourceProvider.GetResource(@"Dashboard_VirtualServer");
        }

        /// <summary>
        /// This key starts with "Dashbord", unlike the "Dashboard" key above. The lookup uses the
        /// literal exactly as written, so changing the spelling here without changing the stored
        /// resource key would request a different entry.
        /// </summary>
        public static string GetString_Dashbord_DatabaseUpdates(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // For example, provider.GetString_Dashbord_DatabaseUpdates() passes
            // "Dashbord_DatabaseUpdates" unchanged to GetResource and returns whatever that key
            // maps to, after the string cast.
            return (string)resourceProvider.GetResource(@"Dashbord_DatabaseUpdates");
        }

        /// <summary>
        /// This uses the same "Dashbord" prefix as the method above. The method suffix and the key
        /// are identical character for character, so a text search for either finds this accessor.
        /// </summary>
        public static string GetString_Dashbord_Licence(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // Nothing is cached here. If the provider returns different text for this key between
            // calls, each call reflects the provider's current answer.
            return (string)resourceProvider.GetResource(@"Dashbord_Licence");
        }

        /// <summary>
        /// This is the last of the four dashboard accessors. It behaves like the others, and only
        /// its key literal is different.
        /// </summary>
        public static string GetString_Dashbord_Statistics(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // Only the key is passed to GetResource, with no culture or fallback argument. The
            // choice of language, and what happens when a key is unknown, are left to the
            // provider.
            return (string)resourceProvider.GetResource(@"Dashbord_Statistics");
        }

        /// <summary>
        /// This is the only key with the HubProtectionSettings_ prefix. It uses the same guard and
        /// cast as the dashboard accessors.
        /// </summary>
        public static string GetString_HubProtectionSettings_ScanPreferences(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"HubProtectionSettings_ScanPreferences");
        }

        /// <summary>
        /// The ImportExportConfiguration_ group runs from here through UpdatesConfiguration. To add
        /// a section, write a new method with the same guard and cast, using a key the provider can
        /// resolve.
        /// </summary>
        public static string GetString_ImportExportConfiguration_AllConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // For example, GetString_ImportExportConfiguration_AllConfiguration() requests
            // "ImportExportConfiguration_AllConfiguration". The method builds no part of the key
            // at run time.
            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_AllConfiguration");
        }

        /// <summary>
        /// The AntispamConfiguration key is independent of the AllConfiguration key. Retrieving one
        /// does not imply or combine the text of the other.
        /// </summary>
        public static string GetString_ImportExportConfiguration_AntispamConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_AntispamConfiguration");
        }

        /// <summary>
        /// The export and import labels are separate keys. ExportConfiguration and
        /// ImportConfiguration are never derived from each other.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ExportConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ExportConfiguration");
        }

        /// <summary>
        /// ExportConfigurationIsInProgress is looked up as a whole key. It is not formed by adding
        /// a suffix to the ExportConfiguration key above.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ExportConfigurationIsInProgress(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // If the resource behind this key holds a non-string value, the cast fails when the
            // text is requested, not when the provider is created.
            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ExportConfigurationIsInProgress");
        }

        /// <summary>
        /// This caption key belongs to the same import/export group but names a dialog caption
        /// rather than a configuration section.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ExportingProgressDialogCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            // The method's return type is string because of the cast. The provider's GetResource
            // result is treated as an object until this point.
            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ExportingProgressDialogCaption");
        }

        /// <summary>
        /// This is the import counterpart of the export label. It has the same shape and a
        /// different literal.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ImportConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ImportConfiguration");
        }

        /// <summary>
        /// ImportConfigurationIsInProgress mirrors the export in-progress key. Both must exist
        /// separately in the resource data the provider reads.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ImportConfigurationIsInProgress(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ImportConfigurationIsInProgress");
        }

        /// <summary>
        /// KernelConfiguration and the section keys that follow are each read by their own
        /// accessor. None of them shares code beyond the repeated guard-and-cast pattern.
        /// </summary>
        public static string GetString_ImportExportConfiguration_KernelConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_KernelConfiguration");
        }

        /// <summary>
        /// The LoggingConfiguration key is read the same way. Only the literal passed to
        /// GetResource changes.
        /// </summary>
        public static string GetString_ImportExportConfiguration_LoggingConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_LoggingConfiguration");
        }

        /// <summary>
        /// The NotificationsConfiguration key belongs to the same group. An empty provider argument
        /// is not possible, because the only checked invalid input is null.
        /// </summary>
        public static string GetString_ImportExportConfiguration_NotificationsConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_NotificationsConfiguration");
        }

        /// <summary>
        /// The ReportsConfiguration key follows the section pattern. Its name and key match
        /// exactly.
        /// </summary>
        public static string GetString_ImportExportConfiguration_ReportsConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_ReportsConfiguration");
        }

        /// <summary>
        /// This is the last accessor of the import/export section group.
        /// </summary>
        public static string GetString_ImportExportConfiguration_UpdatesConfiguration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"ImportExportConfiguration_UpdatesConfiguration");
        }

        /// <summary>
        /// The Installation_ prefix (without "er") is distinct from the Installer_ and
        /// InstallationActionStep_ prefixes used later. All three are kept exactly as written in
        /// both the method names and the keys.
        /// </summary>
        public static string GetString_Installation_CannotClearBackup(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installation_CannotClearBackup");
        }

        /// <summary>
        /// This key has the same guard and cast. The text returned is whatever the provider maps to
        /// Installation_ObjectsCreationInActiveDirectory.
        /// </summary>
        public static string GetString_Installation_ObjectsCreationInActiveDirectory(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installation_ObjectsCreationInActiveDirectory");
        }

        /// <summary>
        /// For example, GetString_Installation_ObjectStoreConversion() passes
        /// "Installation_ObjectStoreConversion" to GetResource.
        /// </summary>
        public static string GetString_Installation_ObjectStoreConversion(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installation_ObjectStoreConversion");
        }

        /// <summary>
        /// The Installation_UnauthorizedAccessToActiveDirectory key is looked up whole. Its text is
        /// not composed from the related ObjectsCreation key.
        /// </summary>
        public static string GetString_Installation_UnauthorizedAccessToActiveDirectory(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installation_UnauthorizedAccessToActiveDirectory");
        }

        /// <summary>
        /// The key contains "Dag" exactly as written. The lookup is case as spelled in the literal,
        /// and any case handling is up to the provider.
        /// </summary>
        public static string GetString_Installation_UpgradeOnDagIsProhibited(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installation_UpgradeOnDagIsProhibited");
        }

        /// <summary>
        /// The InstallationActionStep_ prefix begins a separate pair of keys. These methods behave
        /// the same as the Installation_ ones.
        /// </summary>
        public static string GetString_InstallationActionStep_CouldNotDeleteDatabase(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"InstallationActionStep_CouldNotDeleteDatabase");
        }

        /// <summary>
        /// DoYouWantToKeepDatabase is a distinct key from CouldNotDeleteDatabase. Each accessor
        /// returns only its own entry.
        /// </summary>
        public static string GetString_InstallationActionStep_DoYouWantToKeepDatabase(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"InstallationActionStep_DoYouWantToKeepDatabase");
        }

        /// <summary>
        /// The Installer_ActionStatusMessage…Action keys follow here. Each method reads one status
        /// message key, and the suffix after ActionStatusMessage repeats the full key text.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageCreateActiveDirectoryObjectsAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageCreateActiveDirectoryObjectsAction");
        }

        /// <summary>
        /// For example, this accessor requests
        /// "Installer_ActionStatusMessageCreateLogonAsServiceRightAction" and returns it cast to
        /// string, or null if the provider returns null.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageCreateLogonAsServiceRightAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageCreateLogonAsServiceRightAction");
        }

        /// <summary>
        /// The CreateSqlDatabaseAction message key uses the same pattern. No formatting is applied
        /// here, and any placeholders in the text stay unchanged for the caller.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageCreateSqlDatabaseAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageCreateSqlDatabaseAction");
        }

        /// <summary>
        /// The key text includes "DisableExchangeStoreVirusScanAction" verbatim. It is used as a
        /// single lookup string.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageDisableExchangeStoreVirusScanAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageDisableExchangeStoreVirusScanAction");
        }

        /// <summary>
        /// The install and uninstall antispam messages are separate keys (see
        /// UninstallAntispamAction below). They are not one key with a flag.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageInstallAntispamAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageInstallAntispamAction");
        }

        /// <summary>
        /// The InstallTransportAction message key pairs with UninstallTransportAction later in this
        /// class.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageInstallTransportAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageInstallTransportAction");
        }

        /// <summary>
        /// The IsAdminConsoleStartedAction message key is read the same way as the other status
        /// messages.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageIsAdminConsoleStartedAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageIsAdminConsoleStartedAction");
        }

        /// <summary>
        /// The RestartExchangeInfoStoreServiceAction message key uses the same guard and cast.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageRestartExchangeInfoStoreServiceAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageRestartExchangeInfoStoreServiceAction");
        }

        /// <summary>
        /// The key contains "Setspn" as written. The method is a plain lookup of that literal.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageRunSetspnAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageRunSetspnAction");
        }

        /// <summary>
        /// The SetServerClusterStatusPropertyAction message key is looked up whole.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageSetServerClusterStatusPropertyAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageSetServerClusterStatusPropertyAction");
        }

        /// <summary>
        /// This is the uninstall counterpart of InstallAntispamAction. It is a separate key and a
        /// separate resource entry.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageUninstallAntispamAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageUninstallAntispamAction");
        }

        /// <summary>
        /// This is the uninstall counterpart of InstallTransportAction.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageUninstallTransportAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageUninstallTransportAction");
        }

        /// <summary>
        /// This is the last ActionStatusMessage key in this part of the class.
        /// </summary>
        public static string GetString_Installer_ActionStatusMessageUpgradeBackupDatabaseAction(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ActionStatusMessageUpgradeBackupDatabaseAction");
        }

        /// <summary>
        /// Installer_AdminConsoleStartedErrorDlgText is a dialog text key, separate from the
        /// IsAdminConsoleStartedAction status message above.
        /// </summary>
        public static string GetString_Installer_AdminConsoleStartedErrorDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_AdminConsoleStartedErrorDlgText");
        }

        /// <summary>
        /// The AdministratorPrivilegesRequired key is read with the same null guard. The method
        /// itself checks no privileges.
        /// </summary>
        public static string GetString_Installer_AdministratorPrivilegesRequired(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_AdministratorPrivilegesRequired");
        }

        /// <summary>
        /// The key "Installer_ArpContact" is used exactly as it stands.
        /// </summary>
        public static string GetString_Installer_ArpContact(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ArpContact");
        }

        /// <summary>
        /// Installer_BrowseDlg_Title and Installer_BrowseDlgTitle (below) differ only by an
        /// underscore. They are two independent keys and can hold different text, so they must not
        /// be merged.
        /// </summary>
        public static string GetString_Installer_BrowseDlg_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlg_Title");
        }

        /// <summary>
        /// The browse dialog keys from here to the WixUI tooltip each read one label or text entry.
        /// They share nothing but the pattern.
        /// </summary>
        public static string GetString_Installer_BrowseDlgComboLabel(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgComboLabel");
        }

        /// <summary>
        /// The BrowseDlgDescription key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_BrowseDlgDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgDescription");
        }

        /// <summary>
        /// The NewFolderTooltip key is read the same way. An accessor returns text only and does
        /// not attach it to any control.
        /// </summary>
        public static string GetString_Installer_BrowseDlgNewFolderTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgNewFolderTooltip");
        }

        /// <summary>
        /// The BrowseDlgPathLabel key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_BrowseDlgPathLabel(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgPathLabel");
        }

        /// <summary>
        /// This is the underscore-free title key, distinct from Installer_BrowseDlg_Title above.
        /// </summary>
        public static string GetString_Installer_BrowseDlgTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgTitle");
        }

        /// <summary>
        /// The key contains "WixUI_Bmp_Up" with its inner underscores. They are part of the literal
        /// and must be kept for the lookup to match.
        /// </summary>
        public static string GetString_Installer_BrowseDlgWixUI_Bmp_UpTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_BrowseDlgWixUI_Bmp_UpTooltip");
        }

        /// <summary>
        /// Installer_CancelDlg_Title is the underscore title form. In this part of the class there
        /// is no underscore-free CancelDlgTitle counterpart.
        /// </summary>
        public static string GetString_Installer_CancelDlg_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }
            // This return follows the null check directly. The behavior is the same as in the
            // other accessors.
            return (string)resourceProvider.GetResource(@"Installer_CancelDlg_Title");
        }

        /// <summary>
        /// The CancelDlgIconTooltip key follows the same guard and cast.
        /// </summary>
        public static string GetString_Installer_CancelDlgIconTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }
            return (string)resourceProvider.GetResource(@"Installer_CancelDlgIconTooltip");
        }

        /// <summary>
        /// The CancelDlgText key is read the same way.
        /// </summary>
        public static string GetString_Installer_CancelDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }
            return (string)resourceProvider.GetResource(@"Installer_CancelDlgText");
        }

        /// <summary>
        /// The CheckWatchdogAccountErrorDlg keys come as an icon tooltip and a text entry. Each has
        /// its own accessor.
        /// </summary>
        public static string GetString_Installer_CheckWatchdogAccountErrorDlgIconTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CheckWatchdogAccountErrorDlgIconTooltip");
        }

        /// <summary>
        /// The dialog text key is looked up whole, not built from the tooltip key above.
        /// </summary>
        public static string GetString_Installer_CheckWatchdogAccountErrorDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CheckWatchdogAccountErrorDlgText");
        }

        /// <summary>
        /// The CustomizeDlg_Title and CustomizeDlgTitle pair again differ only by an underscore.
        /// Both exist as separate accessors.
        /// </summary>
        public static string GetString_Installer_CustomizeDlg_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlg_Title");
        }

        /// <summary>
        /// The CustomizeDlg keys run from here through CustomizeDlgTree. Each returns one entry.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgBrowse(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgBrowse");
        }

        /// <summary>
        /// The DataDirLocation key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgDataDirLocation(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgDataDirLocation");
        }

        public static string GetString_Installer_CustomizeDlgDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgDescription");
        }

        /// <summary>
        /// The CustomizeDlgDiskCost key is separate from the DiskCostDlg group below, even though
        /// the names overlap.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgDiskCost(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgDiskCost");
        }

        public static string GetString_Installer_CustomizeDlgLocationLabel(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgLocationLabel");
        }

        /// <summary>
        /// The CustomizeDlgReset key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgReset(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgReset");
        }

        public static string GetString_Installer_CustomizeDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgText");
        }

        /// <summary>
        /// This is the underscore-free counterpart of Installer_CustomizeDlg_Title.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgTitle");
        }

        /// <summary>
        /// The last CustomizeDlg key is read with the same guard and cast.
        /// </summary>
        public static string GetString_Installer_CustomizeDlgTree(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_CustomizeDlgTree");
        }

        /// <summary>
        /// The DiskCostDlg_Title and DiskCostDlgTitle keys form another underscore pair. Both are
        /// read independently.
        /// </summary>
        public static string GetString_Installer_DiskCostDlg_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_DiskCostDlg_Title");
        }

        public static string GetString_Installer_DiskCostDlgDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_DiskCostDlgDescription");
        }

        /// <summary>
        /// The DiskCostDlgText key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_DiskCostDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_DiskCostDlgText");
        }

        public static string GetString_Installer_DiskCostDlgTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_DiskCostDlgTitle");
        }

        /// <summary>
        /// The Installer_Error_ accessors run from 3000 to 3020, which makes twenty-one methods.
        /// Each number is part of a fixed literal, not computed, so adding a number means adding a
        /// method. For example, GetString_Installer_Error_3012() requests "Installer_Error_3012".
        /// </summary>
        public static string GetString_Installer_Error_3000(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3000");
        }

        public static string GetString_Installer_Error_3001(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3001");
        }

        public static string GetString_Installer_Error_3002(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3002");
        }

        public static string GetString_Installer_Error_3003(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3003");
        }

        /// <summary>
        /// Each error accessor returns only its own numbered entry. Neighboring numbers are not
        /// used as a fallback here.
        /// </summary>
        public static string GetString_Installer_Error_3004(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3004");
        }

        public static string GetString_Installer_Error_3005(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3005");
        }

        public static string GetString_Installer_Error_3006(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3006");
        }

        public static string GetString_Installer_Error_3007(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3007");
        }

        public static string GetString_Installer_Error_3008(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3008");
        }

        public static string GetString_Installer_Error_3009(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3009");
        }

        /// <summary>
        /// The key is "Installer_Error_3010". It uses the same guard and cast as the other numbered
        /// keys.
        /// </summary>
        public static string GetString_Installer_Error_3010(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3010");
        }

        public static string GetString_Installer_Error_3011(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3011");
        }

        public static string GetString_Installer_Error_3012(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3012");
        }

        public static string GetString_Installer_Error_3013(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3013");
        }

        public static string GetString_Installer_Error_3014(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3014");
        }

        public static string GetString_Installer_Error_3015(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3015");
        }

        /// <summary>
        /// The key is "Installer_Error_3016". It is looked up as a complete string.
        /// </summary>
        public static string GetString_Installer_Error_3016(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3016");
        }

        public static string GetString_Installer_Error_3017(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3017");
        }

        public static string GetString_Installer_Error_3018(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3018");
        }

        public static string GetString_Installer_Error_3019(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3019");
        }

        /// <summary>
        /// Installer_Error_3020 is the highest number in the underscore series.
        /// </summary>
        public static string GetString_Installer_Error_3020(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error_3020");
        }

        /// <summary>
        /// Installer_Error1708 has no underscore before its digits, unlike the 3000 series. The
        /// literal must be written without it to match its entry.
        /// </summary>
        public static string GetString_Installer_Error1708(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_Error1708");
        }

        /// <summary>
        /// This error dialog title key uses the underscore form. It is separate from the numbered
        /// error keys above.
        /// </summary>
        public static string GetString_Installer_ErrorDlg_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ErrorDlg_Title");
        }

        public static string GetString_Installer_ErrorDlgErrorIconTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ErrorDlgErrorIconTooltip");
        }

        /// <summary>
        /// The ErrorDlgErrorText key follows the same pattern.
        /// </summary>
        public static string GetString_Installer_ErrorDlgErrorText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ErrorDlgErrorText");
        }

        /// <summary>
        /// The ExceptionMessageBoxHeader key is a plain lookup. This class does nothing with
        /// exceptions except raise ArgumentNullException for a null provider.
        /// </summary>
        public static string GetString_Installer_ExceptionMessageBoxHeader(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ExceptionMessageBoxHeader");
        }

        /// <summary>
        /// The ExitDialog_StartPostWizardCheckBox key is read the same way as the other exit dialog
        /// keys.
        /// </summary>
        public static string GetString_Installer_ExitDialog_StartPostWizardCheckBox(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ExitDialog_StartPostWizardCheckBox");
        }

        /// <summary>
        /// Installer_ExitDialog_Title and Installer_ExitDialogTitle form another pair that differs
        /// only by an underscore.
        /// </summary>
        public static string GetString_Installer_ExitDialog_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ExitDialog_Title");
        }

        public static string GetString_Installer_ExitDialogDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ExitDialogDescription");
        }

        public static string GetString_Installer_ExitDialogTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_ExitDialogTitle");
        }

        public static string GetString_Installer_FatalError_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FatalError_Title");
        }

        /// <summary>
        /// FatalErrorDescription1 and FatalErrorDescription2 are two keys. They are returned
        /// separately, and the caller decides whether to join them.
        /// </summary>
        public static string GetString_Installer_FatalErrorDescription1(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FatalErrorDescription1");
        }

        public static string GetString_Installer_FatalErrorDescription2(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FatalErrorDescription2");
        }

        /// <summary>
        /// This is the underscore-free counterpart of Installer_FatalError_Title.
        /// </summary>
        public static string GetString_Installer_FatalErrorTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FatalErrorTitle");
        }

        /// <summary>
        /// The Installer_FeatureDesc keys close this part of the class. Each returns one feature
        /// description.
        /// </summary>
        public static string GetString_Installer_FeatureDescAdminConsole(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FeatureDescAdminConsole");
        }

        public static string GetString_Installer_FeatureDescAntispam(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FeatureDescAntispam");
        }

        /// <summary>
        /// The key is "Installer_FeatureDescAvTransport", used exactly as written.
        /// </summary>
        public static string GetString_Installer_FeatureDescAvTransport(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FeatureDescAvTransport");
        }

        /// <summary>
        /// In the final accessor, a null provider still throws before any lookup, and a non-string
        /// resource still fails at the cast.
        /// </summary>
        public static string GetString_Installer_FeatureDescAvVsapi(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException(@"resourceProvider");
            }

            return (string)resourceProvider.GetResource(@"Installer_FeatureDescAvVsapi");
        }
    }
}
