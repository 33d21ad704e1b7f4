/*
 * Gives typed, string-returning access to entries of a localized resource set through extension
 * methods on IResourceProvider. Every method follows one pattern: it rejects a null provider, asks
 * the provider for one fixed key, and casts the result to string. The key is always the method
 * name with the leading "GetString_" removed, so GetString_Installer_ShortcutGuide looks up
 * "Installer_ShortcutGuide". The methods share no state and cache nothing, so they can be called
 * in any order and each call goes back to the provider. The keys cover installer dialogs, message
 * interceptors, an agreement dialog, licensing messages, logging component names, mailer errors
 * and performance counter labels.
 */
namespace Enterprise.Common.Localizing
{
	/// <summary>
	/// Extension methods for IResourceProvider to get strings from "resources.strings" resource file.
	/// </summary>
	public static partial class ResourcesStringsResourceProviderHelper
	{
		/// <summary>
		/// Like every accessor here, this one does all its work in a single call to GetResource. A
		/// new accessor only needs a copy of this body, with the method suffix and the key literal
		/// kept identical so the naming rule still holds.
		/// </summary>
		public static string GetString_Installer_SetupTypeDlgTypicalButton(this IResourceProvider resourceProvider)
		{
			// An extension method can be invoked on a null reference, so without this guard the
			// call would fail inside the method with a NullReferenceException. The guard reports
			// the problem as an argument error instead, before the provider is touched.
			if (resourceProvider == null)
			{
				// The literal sets the exception's ParamName and matches the parameter's name. If
				// the parameter is ever renamed, this string has to be changed by hand in every
				// method, because nothing ties the two together.
				throw new System.ArgumentNullException("resourceProvider");
			}

			// The explicit cast passes a null result through as null, so callers must be ready for
			// a null string. An entry stored as some other object type makes the cast throw
			// InvalidCastException at this point rather than returning a converted value.
			return (string)resourceProvider.GetResource("Installer_SetupTypeDlgTypicalButton");

		}

		/// <summary>
		/// The tooltip text is its own entry and is not derived from the button key above. Each
		/// piece of text shown for the same control costs one separate provider lookup.
		/// </summary>
		public static string GetString_Installer_SetupTypeDlgTypicalButtonTooltip(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_SetupTypeDlgTypicalButtonTooltip");

		}

		/// <summary>
		/// "Phrase" and the following "Text" key are two distinct entries under the same dialog
		/// prefix. Choosing the wrong accessor returns different text and raises no error.
		/// </summary>
		public static string GetString_Installer_SetupTypeDlgTypicalPhrase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_SetupTypeDlgTypicalPhrase");

		}

		public static string GetString_Installer_SetupTypeDlgTypicalText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_SetupTypeDlgTypicalText");

		}

		/// <summary>
		/// The four shortcut keys share the "Installer_Shortcut" prefix and differ only by suffix,
		/// one entry per shortcut label.
		/// </summary>
		public static string GetString_Installer_ShortcutConsole(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_ShortcutConsole");

		}

		public static string GetString_Installer_ShortcutDataMigrationWizard(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_ShortcutDataMigrationWizard");

		}

		public static string GetString_Installer_ShortcutGuide(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_ShortcutGuide");

		}

		public static string GetString_Installer_ShortcutUninstall(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_ShortcutUninstall");

		}

		/// <summary>
		/// This is the only key under the "SqlAccountDlg" prefix in this set. It returns the label
		/// text exactly as stored, with no database name filled in.
		/// </summary>
		public static string GetString_Installer_SqlAccountDlgDatabaseName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_SqlAccountDlgDatabaseName");

		}

		/// <summary>
		/// The text comes back as stored; this method substitutes nothing into it.
		/// </summary>
		public static string GetString_Installer_StartWizard(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_StartWizard");

		}

		/// <summary>
		/// The uninstall exit title and the upgrade exit title further down are separate keys. Each
		/// flow has to call its own accessor to get its own title.
		/// </summary>
		public static string GetString_Installer_UninstallExitDialogTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UninstallExitDialogTitle");

		}

		/// <summary>
		/// The updater's display name and its service description are kept as two entries, so one
		/// can change without affecting the other.
		/// </summary>
		public static string GetString_Installer_UpdaterName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UpdaterName");

		}

		public static string GetString_Installer_UpdaterServiceDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UpdaterServiceDescription");

		}

		public static string GetString_Installer_UpgradeExitDialogTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UpgradeExitDialogTitle");

		}

		/// <summary>
		/// "Installer_UserExit_Title" and "Installer_UserExitTitle" differ only by one underscore,
		/// yet they are two separate keys with two separate accessors. Swapping them returns the
		/// other entry without any error.
		/// </summary>
		public static string GetString_Installer_UserExit_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UserExit_Title");

		}

		/// <summary>
		/// The two numbered description keys are independent lookups. Nothing here joins or orders
		/// them, so a caller that needs both must fetch each one and put them together itself.
		/// </summary>
		public static string GetString_Installer_UserExitDescription1(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UserExitDescription1");

		}

		public static string GetString_Installer_UserExitDescription2(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UserExitDescription2");

		}

		/// <summary>
		/// This is the underscore-free twin of the key returned by
		/// GetString_Installer_UserExit_Title; see that method for the difference.
		/// </summary>
		public static string GetString_Installer_UserExitTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_UserExitTitle");

		}

		/// <summary>
		/// The dialog-level title key has an underscore before "Title". The per-action titles
		/// below, such as "Installer_VerifyReadyDlgChangeTitle", do not, so the two naming forms
		/// point at different entries.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlg_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlg_Title");

		}

		/// <summary>
		/// The VerifyReadyDlg keys come in four action sets: Change, Install, Remove and Repair.
		/// Each set has a bare key, a "Text" key and a "Title" key, so showing one action's full
		/// wording takes three calls.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlgChange(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgChange");

		}

		/// <summary>
		/// The Text variant is looked up by its own key and does not contain the bare Change entry.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlgChangeText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgChangeText");

		}

		public static string GetString_Installer_VerifyReadyDlgChangeTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgChangeTitle");

		}

		/// <summary>
		/// The Install set has the same three-key shape as the Change set, with "Install" in place
		/// of "Change" in each key.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlgInstall(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgInstall");

		}

		public static string GetString_Installer_VerifyReadyDlgInstallText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgInstallText");

		}

		public static string GetString_Installer_VerifyReadyDlgInstallTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgInstallTitle");

		}

		/// <summary>
		/// The Remove set follows the same bare, Text and Title layout.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlgRemove(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRemove");

		}

		public static string GetString_Installer_VerifyReadyDlgRemoveText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRemoveText");

		}

		public static string GetString_Installer_VerifyReadyDlgRemoveTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRemoveTitle");

		}

		/// <summary>
		/// The Repair set completes the four VerifyReadyDlg action sets with the same three
		/// variants.
		/// </summary>
		public static string GetString_Installer_VerifyReadyDlgRepair(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRepair");

		}

		public static string GetString_Installer_VerifyReadyDlgRepairText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRepairText");

		}

		public static string GetString_Installer_VerifyReadyDlgRepairTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_VerifyReadyDlgRepairTitle");

		}

		/// <summary>
		/// The WaitForCostingDlg keys cover a title, an icon tooltip, a return label and body text.
		/// Each is a separate entry, and this one uses the underscore title form.
		/// </summary>
		public static string GetString_Installer_WaitForCostingDlg_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WaitForCostingDlg_Title");

		}

		/// <summary>
		/// The tooltip key carries "Icon" in its name and is distinct from the dialog's body text
		/// key.
		/// </summary>
		public static string GetString_Installer_WaitForCostingDlgIconTooltip(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WaitForCostingDlgIconTooltip");

		}

		public static string GetString_Installer_WaitForCostingDlgReturn(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WaitForCostingDlgReturn");

		}

		public static string GetString_Installer_WaitForCostingDlgText(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WaitForCostingDlgText");

		}

		/// <summary>
		/// "Installer_WelcomeDlg_Title" and "Installer_WelcomeDlgTitle", two methods below, are
		/// separate keys that differ only by the underscore.
		/// </summary>
		public static string GetString_Installer_WelcomeDlg_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeDlg_Title");

		}

		/// <summary>
		/// The description comes back as stored, with no formatting applied by this accessor.
		/// </summary>
		public static string GetString_Installer_WelcomeDlgDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeDlgDescription");

		}

		public static string GetString_Installer_WelcomeDlgTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeDlgTitle");

		}

		/// <summary>
		/// The WelcomeEulaDlg keys repeat the underscore and no-underscore title pair seen on the
		/// welcome dialog, and add install and checkbox labels.
		/// </summary>
		public static string GetString_Installer_WelcomeEulaDlg_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeEulaDlg_Title");

		}

		public static string GetString_Installer_WelcomeEulaDlgInstall(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeEulaDlgInstall");

		}

		/// <summary>
		/// The checkbox label is a separate entry from the install button label above it.
		/// </summary>
		public static string GetString_Installer_WelcomeEulaDlgLicenseAcceptedCheckBox(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeEulaDlgLicenseAcceptedCheckBox");

		}

		public static string GetString_Installer_WelcomeEulaDlgTitle(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Installer_WelcomeEulaDlgTitle");

		}

		/// <summary>
		/// The interceptor keys are built from a layer, an engine and a kind, here Transport,
		/// Antispam and ActOnMessage. The ActOnMessage and Exception kinds are separate entries for
		/// each engine.
		/// </summary>
		public static string GetString_Interceptor_Transport_Antispam_ActOnMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Interceptor_Transport_Antispam_ActOnMessage");

		}

		/// <summary>
		/// The Exception entry is returned as stored text. This method neither formats it nor
		/// attaches any exception details.
		/// </summary>
		public static string GetString_Interceptor_Transport_Antispam_Exception(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Interceptor_Transport_Antispam_Exception");

		}

		/// <summary>
		/// The antivirus transport pair mirrors the antispam pair above, with ActOnMessage and
		/// Exception as two separate keys.
		/// </summary>
		public static string GetString_Interceptor_Transport_Antivirus_ActOnMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Interceptor_Transport_Antivirus_ActOnMessage");

		}

		public static string GetString_Interceptor_Transport_Antivirus_Exception(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Interceptor_Transport_Antivirus_Exception");

		}

		/// <summary>
		/// This key uses a different layer segment from the Transport keys above, so it is a
		/// separate entry even though its engine and kind match an earlier key.
		/// </summary>
		public static string GetString_Interceptor_Vsapi_Antivirus_ActOnMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Interceptor_Vsapi_Antivirus_ActOnMessage");

		}

		/// <summary>
		/// The three agreement keys hold a dialog caption, an acceptance label and a show label,
		/// each fetched on its own.
		/// </summary>
		public static string GetString_CytazoAgreement_DialogCaption(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("CytazoAgreement_DialogCaption");

		}

		public static string GetString_CytazoAgreement_IAcceptCytazoAgreement(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("CytazoAgreement_IAcceptCytazoAgreement");

		}

		public static string GetString_CytazoAgreement_ShowCytazoAgreement(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("CytazoAgreement_ShowCytazoAgreement");

		}

		/// <summary>
		/// The licensing keys are grouped by condition, such as BasesCorrupted, Blacklisted,
		/// Expiration, NotInstalled and Outdated. For each condition there are variants for a log
		/// message, an event log message and a notification subject and body; the shown keys do not
		/// include every variant for every condition.
		/// </summary>
		public static string GetString_Licensing_BasesCorruptedLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_BasesCorruptedLogMessage");

		}

		/// <summary>
		/// "EventLogMessage" and "LogMessage" are separate keys for the same condition, so event
		/// log text and ordinary log text can differ.
		/// </summary>
		public static string GetString_Licensing_BlacklistedEventLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_BlacklistedEventLogMessage");

		}

		public static string GetString_Licensing_BlacklistedLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_BlacklistedLogMessage");

		}

		/// <summary>
		/// The notification body and the subject below are fetched separately; this class does not
		/// combine them into one message.
		/// </summary>
		public static string GetString_Licensing_BlacklistedNotificationBody(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_BlacklistedNotificationBody");

		}

		public static string GetString_Licensing_BlacklistedNotificationSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_BlacklistedNotificationSubject");

		}

		/// <summary>
		/// This key names a general license error rather than one of the specific conditions above.
		/// </summary>
		public static string GetString_Licensing_ErrorLicenseLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_ErrorLicenseLogMessage");

		}

		/// <summary>
		/// For expiration, the keys shown are the event log message and the notification pair;
		/// there is no plain "LogMessage" variant among them.
		/// </summary>
		public static string GetString_Licensing_ExpirationEventLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_ExpirationEventLogMessage");

		}

		public static string GetString_Licensing_ExpirationNotificationBody(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_ExpirationNotificationBody");

		}

		public static string GetString_Licensing_ExpirationNotificationSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_ExpirationNotificationSubject");

		}

		public static string GetString_Licensing_NotInstalledEventLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_NotInstalledEventLogMessage");

		}

		/// <summary>
		/// The trailing "1" makes this a separate key from "Licensing_NotInstalledEventLogMessage".
		/// The two accessors return independent entries.
		/// </summary>
		public static string GetString_Licensing_NotInstalledEventLogMessage1(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_NotInstalledEventLogMessage1");

		}

		public static string GetString_Licensing_NotInstalledNotificationBody(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_NotInstalledNotificationBody");

		}

		public static string GetString_Licensing_NotInstalledNotificationSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_NotInstalledNotificationSubject");

		}

		/// <summary>
		/// The Outdated condition has an event log message plus a notification subject and body, in
		/// the same shape as NotInstalled.
		/// </summary>
		public static string GetString_Licensing_OutdatedEventLogMessage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_OutdatedEventLogMessage");

		}

		public static string GetString_Licensing_OutdatedNotificationBody(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_OutdatedNotificationBody");

		}

		public static string GetString_Licensing_OutdatedNotificationSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Licensing_OutdatedNotificationSubject");

		}

		/// <summary>
		/// Each Logging_Component key holds the display text for one component, one accessor per
		/// component. Adding a component means adding both the resource entry and a matching
		/// accessor.
		/// </summary>
		public static string GetString_Logging_Component_AntispamEngine(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntispamEngine");

		}

		public static string GetString_Logging_Component_AntispamScanner(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntispamScanner");

		}

		public static string GetString_Logging_Component_AntispamTransportAgent(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntispamTransportAgent");

		}

		public static string GetString_Logging_Component_AntivirusMailboxAgent(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntivirusMailboxAgent");

		}

		public static string GetString_Logging_Component_AntivirusScanner(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntivirusScanner");

		}

		public static string GetString_Logging_Component_AntivirusTransportAgent(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_AntivirusTransportAgent");

		}

		/// <summary>
		/// The component keys are separate entries; none is built from another at run time.
		/// </summary>
		public static string GetString_Logging_Component_Backup(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Backup");

		}

		public static string GetString_Logging_Component_Configuration(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Configuration");

		}

		public static string GetString_Logging_Component_Kernel(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Kernel");

		}

		public static string GetString_Logging_Component_Licensing(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Licensing");

		}

		public static string GetString_Logging_Component_Notifications(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Notifications");

		}

		public static string GetString_Logging_Component_ObjectStore(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_ObjectStore");

		}

		public static string GetString_Logging_Component_Reports(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Reports");

		}

		public static string GetString_Logging_Component_Updater(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_Component_Updater");

		}

		/// <summary>
		/// The subject is returned as stored; anything filled into it is left to the caller.
		/// </summary>
		public static string GetString_Logging_EmailTraceListener_MessageSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Logging_EmailTraceListener_MessageSubject");

		}

		/// <summary>
		/// The key is the bare lowercase word with no category prefix. The method name keeps that
		/// same casing, so the rule of dropping "GetString_" still holds.
		/// </summary>
		public static string GetString_mail(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("mail");

		}

		/// <summary>
		/// The Mailer keys hold three separate failure texts: a bad service address, a bad user
		/// name and an overflowing sender queue.
		/// </summary>
		public static string GetString_Mailer_BadExchangeWebServiceAddress(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Mailer_BadExchangeWebServiceAddress");

		}

		public static string GetString_Mailer_BadUserName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Mailer_BadUserName");

		}

		/// <summary>
		/// The queue-overflow text is only looked up here. This method does no queue check of its
		/// own.
		/// </summary>
		public static string GetString_Mailer_EmailSenderQueueIsOverflown(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Mailer_EmailSenderQueueIsOverflown");

		}

		/// <summary>
		/// The PerformanceCounters keys label counters by engine, antispam or antivirus. Some
		/// counters use a "Name" and "Description" pair, while others, like this one, have a single
		/// key.
		/// </summary>
		public static string GetString_PerformanceCounters_AccessDeniedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AccessDeniedScansByAntivirus");

		}

		/// <summary>
		/// Each counter that has a pair needs two lookups, one for the Description key and one for
		/// the matching Name key below.
		/// </summary>
		public static string GetString_PerformanceCounters_ActiveScanningThreadsByAntispamDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ActiveScanningThreadsByAntispamDescription");

		}

		public static string GetString_PerformanceCounters_ActiveScanningThreadsByAntispamName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ActiveScanningThreadsByAntispamName");

		}

		public static string GetString_PerformanceCounters_ActiveScanningThreadsByAntivirusDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ActiveScanningThreadsByAntivirusDescription");

		}

		public static string GetString_PerformanceCounters_ActiveScanningThreadsByAntivirusName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ActiveScanningThreadsByAntivirusName");

		}

		/// <summary>
		/// The Template keys are returned raw, exactly as stored. Any per-verdict value is filled
		/// in by the caller, not by this accessor.
		/// </summary>
		public static string GetString_PerformanceCounters_AntispamVerdictDescriptionTemplate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AntispamVerdictDescriptionTemplate");

		}

		public static string GetString_PerformanceCounters_AntispamVerdictNameTemplate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AntispamVerdictNameTemplate");

		}

		/// <summary>
		/// The antivirus verdict templates mirror the antispam pair, again as separate Description
		/// and Name keys.
		/// </summary>
		public static string GetString_PerformanceCounters_AntivirusVerdictDescriptionTemplate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AntivirusVerdictDescriptionTemplate");

		}

		public static string GetString_PerformanceCounters_AntivirusVerdictNameTemplate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AntivirusVerdictNameTemplate");

		}

		/// <summary>
		/// The average scanning time labels come as Description and Name pairs for each engine,
		/// giving four keys in total.
		/// </summary>
		public static string GetString_PerformanceCounters_AverageScanningTimeByAntispamDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AverageScanningTimeByAntispamDescription");

		}

		public static string GetString_PerformanceCounters_AverageScanningTimeByAntispamName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AverageScanningTimeByAntispamName");

		}

		public static string GetString_PerformanceCounters_AverageScanningTimeByAntivirusDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AverageScanningTimeByAntivirusDescription");

		}

		public static string GetString_PerformanceCounters_AverageScanningTimeByAntivirusName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_AverageScanningTimeByAntivirusName");

		}

		/// <summary>
		/// This key carries only a "Description" suffix, so no Name lookup pairs with it in this
		/// set.
		/// </summary>
		public static string GetString_PerformanceCounters_BasesCorruptedDescription(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_BasesCorruptedDescription");

		}

		/// <summary>
		/// The "ScansBy" keys name one scan outcome per engine and are fetched as single entries.
		/// </summary>
		public static string GetString_PerformanceCounters_BlacklistedScansByAntispam(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_BlacklistedScansByAntispam");

		}

		public static string GetString_PerformanceCounters_CanceledScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_CanceledScansByAntivirus");

		}

		/// <summary>
		/// The literal must match both the method suffix and the resource entry character for
		/// character. Renaming only the key literal makes the lookup target a different, possibly
		/// absent, entry.
		/// </summary>
		public static string GetString_PerformanceCounters_CheckingIsNotColmpleteScansByAntispam(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_CheckingIsNotColmpleteScansByAntispam");

		}

	}
}
