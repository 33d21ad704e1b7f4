/*
 * Exposes each brand string key as an extension method on IResourceProvider, so callers write
 * provider.GetString_Report_EmailSubjectTemplate() instead of passing a raw key. Every method
 * takes the same two steps: reject a null provider, then ask the provider for one fixed key and
 * cast the returned object to string. The class holds no state, so the methods can be called in
 * any order and any number of times. Which text comes back, and for which culture, rests entirely
 * on the provider passed in.
 */
using System;

namespace Enterprise.Common.Localizing
{
	/// <summary>
	/// The key strings here match, character for character, the names passed to
	/// ResourceManager.GetString in the generated Resources class, including the Recepient
	/// spelling. A key changed in one place must be changed in the other to keep the two lookups
	/// using the same name.
	/// </summary>
	public static class ResourcesBrandResourceProviderHelper
	{
        public static string GetString_Antivirus_Notification_RecepientNotificationSubjectTemplate(this IResourceProvider resourceProvider)
        {
			// Extension methods can be invoked on a null reference without a
			// NullReferenceException, so this guard turns a null provider into an
			// ArgumentNullException naming the parameter before GetResource is reached.
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The explicit cast passes a null result through as null, but throws
            // InvalidCastException if the provider returns any non-string object for this key. A
            // provider holding, say, a byte array under this name therefore fails here rather than
            // later at the caller.
            return (string)resourceProvider.GetResource("Antivirus_Notification_RecepientNotificationSubjectTemplate");
        }

        public static string GetString_Antivirus_Notification_SenderNotificationSubjectTemplate(this IResourceProvider resourceProvider)
        {
			// The same guard repeats in every method, and it always runs before the lookup, so a
			// null provider never reaches GetResource.
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // This is the sender-side counterpart of the key above. The two keys differ only in
            // their middle word, so calling the wrong method silently returns the other subject
            // text.
            return (string)resourceProvider.GetResource("Antivirus_Notification_SenderNotificationSubjectTemplate");
        }

        public static string GetString_Backup_ObjectSentToAnalysis(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Backup_ObjectSentToAnalysis");
        }

        public static string GetString_Common_ComErrorMessage0x80070422(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The hexadecimal suffix is part of the key itself and is passed through verbatim;
            // renaming the resource means editing this literal too.
            return (string)resourceProvider.GetResource("Common_ComErrorMessage0x80070422");
        }

        public static string GetString_Installer_AdministrationGuideShortcut(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_AdministrationGuideShortcut");
        }

        public static string GetString_Installer_ArpHelpLink(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // As with the other Arp keys, the value is returned as whatever string the provider
            // holds, and no check is made that it is non-empty.
            return (string)resourceProvider.GetResource("Installer_ArpHelpLink");
        }

        public static string GetString_Installer_ArpHelpTelephone(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ArpHelpTelephone");
        }

        public static string GetString_Installer_ArpUrlInfoAbout(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ArpUrlInfoAbout");
        }

        public static string GetString_Installer_ArpUrlUpdateInfo(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ArpUrlUpdateInfo");
        }

        public static string GetString_Installer_Comments(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Comments");
        }

        public static string GetString_Installer_ManufacturerForAdminConsole(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // There are two separate manufacturer keys, one for the admin console and one for ARP,
            // so each call site reads its own value and the two can hold different text.
            return (string)resourceProvider.GetResource("Installer_ManufacturerForAdminConsole");
        }

        public static string GetString_Installer_ManufacturerForARP(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ManufacturerForARP");
        }

        public static string GetString_Installer_MmcConsoleDescription(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MmcConsoleDescription");
        }

        public static string GetString_Installer_MmcConsoleName(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The MMC console name and description are separate keys, so a caller that needs both
            // makes two provider calls.
            return (string)resourceProvider.GetResource("Installer_MmcConsoleName");
        }

        public static string GetString_Installer_PreviousProductVersionFound(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_PreviousProductVersionFound");
        }

        public static string GetString_Installer_PreviousVersionProductInstalled(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_PreviousVersionProductInstalled");
        }

        public static string GetString_Installer_ProductName(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_ProductName is a different key from Common_ProductName in the generated
            // Resources class. This method reads only the installer one.
            return (string)resourceProvider.GetResource("Installer_ProductName");
        }

        public static string GetString_Installer_ServiceAccountDlgText(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ServiceAccountDlgText");
        }

        public static string GetString_PostInstallationWizard_LoadErrorMessage(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The load and save error messages sit under distinct keys (LoadErrorMessage here,
            // SaveErrorMessage below), so each failure path reads its own text.
            return (string)resourceProvider.GetResource("PostInstallationWizard_LoadErrorMessage");
        }

        public static string GetString_PostInstallationWizard_NotificationSettingsDescription(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("PostInstallationWizard_NotificationSettingsDescription");
        }

        public static string GetString_PostInstallationWizard_SaveErrorMessage(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("PostInstallationWizard_SaveErrorMessage");
        }

        public static string GetString_Report_EmailBodyTemplate(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The body and subject of the report email are fetched through separate methods. Each
            // call does its own null check and lookup, and nothing is cached between them.
            return (string)resourceProvider.GetResource("Report_EmailBodyTemplate");
        }

        public static string GetString_Report_EmailSubjectTemplate(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Report_EmailSubjectTemplate");
        }

        public static string GetString_Report_ProductNameFirstLine(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The report product name is split across two keys, a first line and a second line. A
            // caller wanting both lines makes two calls and gets two independent strings.
            return (string)resourceProvider.GetResource("Report_ProductNameFirstLine");
        }

        public static string GetString_Report_ProductNameSecondLine(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Report_ProductNameSecondLine");
        }

        public static string GetString_Service_Watchdog_EmailSendingTestMessageBody(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The watchdog test message body and subject, here and below, are also separate keys.
            // A caller building the full test message makes one call for each.
            return (string)resourceProvider.GetResource("Service_Watchdog_EmailSendingTestMessageBody");
        }

        public static string GetString_Service_Watchdog_EmailSendingTestMessageSubject(this IResourceProvider resourceProvider)
        {
			if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Like every method in this class, the result is null only if the provider returns
            // null for the key; no default text is substituted.
            return (string)resourceProvider.GetResource("Service_Watchdog_EmailSendingTestMessageSubject");
        }
	} /* ResourcesBrandResourceProviderHelper class */
} /* Enterprise.Common.Localizing namespace */
