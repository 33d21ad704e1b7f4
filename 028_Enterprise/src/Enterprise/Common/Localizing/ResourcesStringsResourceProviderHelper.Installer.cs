/*
 * Exposes each installer user-interface string as a named extension method on IResourceProvider,
 * so callers write provider.GetString_Installer_X() instead of passing a key string by hand. Every
 * method follows one pattern. It rejects a null provider with ArgumentNullException, asks the
 * provider for one fixed key made of "Installer_" plus the method's suffix, and casts the result
 * to string. The class keeps no state and needs no call order: each call goes to the provider
 * again and depends only on the provider passed in. The XML summaries pair each key with sample
 * text, but the returned text comes only from what the provider yields for the key.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Enterprise.Common.Localizing
{
	public static partial class ResourcesStringsResourceProviderHelper
	{
		#region GetString
		/// <summary>
		/// FeatureDescSecurityServer: Adds ability to configure Transport Security.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureDescSecurityServer(this IResourceProvider resourceProvider)
		{
            // Extension methods can be called on a null receiver, so provider.GetString_...() with
            // a null provider reaches this check instead of failing at the call site. Without it,
            // the failure would be a NullReferenceException inside the GetResource call, not an
            // ArgumentNullException that names the argument.
            if (resourceProvider == null)
            {
                // The literal has to match the parameter name so that the exception's ParamName
                // points at the right argument. Renaming the parameter without editing this string
                // would leave the two out of step, because nothing ties them together at compile
                // time.
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_" plus the method-name suffix after GetString_Installer_, here
			// FeatureDescSecurityServer. The explicit cast throws InvalidCastException if the
			// lookup yields an object of another type, and passes a null result through as null.
			return (string) resourceProvider.GetResource("Installer_FeatureDescSecurityServer");
		}


		/// <summary>
		/// FeatureDescService: Installs the service to the local machine.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureDescService(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_FeatureDescService". This key differs from the one above only in
			// its last word, so a typo that swaps them returns the other feature's description
			// instead of raising an error.
			return (string) resourceProvider.GetResource("Installer_FeatureDescService");
		}


		/// <summary>
		/// FeatureTitleAdminConsole: Administrator Console
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleAdminConsole(this IResourceProvider resourceProvider)
		{
            // The guard runs before any provider call, so a null argument never leads to a partial
            // lookup.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Feature title keys (FeatureTitle...) are separate from feature description keys
			// (FeatureDesc...). A caller that shows both a title and a description makes two calls
			// and gets two independent lookups.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleAdminConsole");
		}


		/// <summary>
		/// FeatureTitleAllFeatures: All Security features and files.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleAllFeatures(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the provider's value for "Installer_FeatureTitleAllFeatures" unchanged. No
			// trimming, formatting or default text is applied here, so a null result reaches the
			// caller as null.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleAllFeatures");
		}


		/// <summary>
		/// FeatureTitleAntispam: Spam Customization Filter
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleAntispam(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Only the key literal changes from method to method. "Installer_FeatureTitleAntispam"
			// must match the key exactly as the provider stores it, because the lookup is made
			// with this literal alone.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleAntispam");
		}


		/// <summary>
		/// FeatureTitleAvTransport: Antivirus - Transport Agent
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleAvTransport(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key suffix AvTransport is used exactly as written, including its casing. The
			// cast to string is the only conversion applied to the lookup result.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleAvTransport");
		}


		/// <summary>
		/// FeatureTitleAvVsapi: Antivirus - VSAPI Agent
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleAvVsapi(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_FeatureTitleAvVsapi". This and the AvTransport accessor are
			// sibling titles with their own keys, so editing one resource entry does not change
			// what the other returns.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleAvVsapi");
		}


		/// <summary>
		/// FeatureTitleSecurityServer: Transport Security Configuration
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleSecurityServer(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// FeatureTitleSecurityServer pairs with FeatureDescSecurityServer at the top of the
			// file: one key holds the title and the other the description of the same feature.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleSecurityServer");
		}


		/// <summary>
		/// FeatureTitleService: Antivirus Service
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FeatureTitleService(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// FeatureTitleService pairs with FeatureDescService. A caller that needs both makes
			// two calls, and each call repeats the null check and the lookup.
			return (string) resourceProvider.GetResource("Installer_FeatureTitleService");
		}


		/// <summary>
		/// FilesInUse_Title: Files In Use
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FilesInUse_Title(this IResourceProvider resourceProvider)
		{
            // A null provider is rejected before any lookup, so this path makes no provider call
            // at all.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key "Installer_FilesInUse_Title" keeps the underscore before Title. It is a
			// different key from "Installer_FilesInUseTitle" further down, even though both
			// summaries show the same text, so callers must pick the one their resources define.
			return (string) resourceProvider.GetResource("Installer_FilesInUse_Title");
		}


		/// <summary>
		/// FilesInUseDescription: The following applications are using files that need to be updated by setup. Close these applications and click B{{&Retry}} to continue or Cancel to exit.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FilesInUseDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary text contains B{{&Retry}}. This method neither expands nor strips such
			// markup, so whatever the provider holds under "Installer_FilesInUseDescription" is
			// returned verbatim.
			return (string) resourceProvider.GetResource("Installer_FilesInUseDescription");
		}


		/// <summary>
		/// FilesInUseExit: &Exit
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FilesInUseExit(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// An ampersand such as the one in the summary's &Exit stays part of the returned
			// string. This method gives it no meaning and does not remove it.
			return (string) resourceProvider.GetResource("Installer_FilesInUseExit");
		}


		/// <summary>
		/// FilesInUseText: Description
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FilesInUseText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The suffix is FilesInUseText but the summary shows the word Description. Go by the
			// key "Installer_FilesInUseText" when wiring this up, since that key is what is
			// actually looked up.
			return (string) resourceProvider.GetResource("Installer_FilesInUseText");
		}


		/// <summary>
		/// FilesInUseTitle: Files In Use
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_FilesInUseTitle(this IResourceProvider resourceProvider)
		{
            // The null check is repeated in every method instead of being shared, so each accessor
            // can be called on its own without any setup step.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// This is the underscore-free twin of GetString_Installer_FilesInUse_Title. It has a
			// separate key and a separate resource entry, and it makes a separate lookup on each
			// call.
			return (string) resourceProvider.GetResource("Installer_FilesInUseTitle");
		}


		/// <summary>
		/// InstallDirDlg_Title: Installation Folder
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InstallDirDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_InstallDirDlg_Title". The _Title and Title forms recur for
			// several dialogs in this file, among them InstallDirDlg, LicenseAgreementDlg,
			// MaintenanceTypeDlg and OutOfDiskDlg, each form with its own key.
			return (string) resourceProvider.GetResource("Installer_InstallDirDlg_Title");
		}


		/// <summary>
		/// InstallDirDlgBrowse: &Change...
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InstallDirDlgBrowse(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_InstallDirDlgBrowse". Nothing is cached here, so if the
			// provider's content changes between calls, the next call returns the new text.
			return (string) resourceProvider.GetResource("Installer_InstallDirDlgBrowse");
		}


		/// <summary>
		/// InstallDirDlgDescription: Describes the location of the features that are about to be copied to your computer.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InstallDirDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Each accessor for the install-folder dialog (title, browse, description, folder
			// label) stands alone. None calls another or shares state with another.
			return (string) resourceProvider.GetResource("Installer_InstallDirDlgDescription");
		}


		/// <summary>
		/// InstallDirDlgFolderLabel: &Install Exchange Security to:
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InstallDirDlgFolderLabel(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the label stored under "Installer_InstallDirDlgFolderLabel" unchanged. Any
			// trailing colon or ampersand belongs to the resource value and is not added here.
			return (string) resourceProvider.GetResource("Installer_InstallDirDlgFolderLabel");
		}


		/// <summary>
		/// InstallDirDlgTitle: Installation Folder
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InstallDirDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// A second title key for the same dialog as InstallDirDlg_Title. This class treats the
			// two alike; which one a screen shows is the caller's choice.
			return (string) resourceProvider.GetResource("Installer_InstallDirDlgTitle");
		}


		/// <summary>
		/// InvalidOSVersion: The features you are trying to install require a 64-bit operating system.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_InvalidOSVersion(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key "Installer_InvalidOSVersion" is a plain literal. No case normalisation is
			// done here, so the upper-case OS must match the stored key as the provider compares
			// it.
			return (string) resourceProvider.GetResource("Installer_InvalidOSVersion");
		}


		/// <summary>
		/// LicenseAgreement: End User License Agreement
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_LicenseAgreement(this IResourceProvider resourceProvider)
		{
            // Passing a provider through the extension syntax or as an ordinary static argument
            // makes no difference; both routes reach this same null check.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_LicenseAgreement", the shortest of the license keys. It is its
			// own key, separate from the LicenseAgreementDlg... keys that follow.
			return (string) resourceProvider.GetResource("Installer_LicenseAgreement");
		}


		/// <summary>
		/// LicenseAgreementDlg_Title: [ProductName] License Agreement
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_LicenseAgreementDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary text contains the token [ProductName]. This method does no token
			// substitution, so the stored text, tokens included, is returned as is.
			return (string) resourceProvider.GetResource("Installer_LicenseAgreementDlg_Title");
		}


		/// <summary>
		/// LicenseAgreementDlgDescription: Please read the following license agreement carefully
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_LicenseAgreementDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_LicenseAgreementDlgDescription". As in every method of this
			// class, a null provider has already raised ArgumentNullException before this line
			// runs.
			return (string) resourceProvider.GetResource("Installer_LicenseAgreementDlgDescription");
		}


		/// <summary>
		/// LicenseAgreementDlgLicenseAcceptedCheckBox: I &agree to the terms of the License Agreement
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_LicenseAgreementDlgLicenseAcceptedCheckBox(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The longest key in the license group,
			// "Installer_LicenseAgreementDlgLicenseAcceptedCheckBox", is spelled out in full
			// instead of being built from parts. A text search for the key therefore finds this
			// line.
			return (string) resourceProvider.GetResource("Installer_LicenseAgreementDlgLicenseAcceptedCheckBox");
		}


		/// <summary>
		/// LicenseAgreementDlgTitle: [ProductName] License Agreement
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_LicenseAgreementDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free counterpart of LicenseAgreementDlg_Title. Both lookups are made
			// independently and can return different strings if the two resource entries differ.
			return (string) resourceProvider.GetResource("Installer_LicenseAgreementDlgTitle");
		}


		/// <summary>
		/// MailboxAntivirusNotInstallMessage: The Transport Agent - Antivirus Engine feature is not installed. This will prevent malware detection on the Exchange Mailbox Assistants. If this is not by design, you must abort the setup and re-install using the Transport Agent feature.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MailboxAntivirusNotInstallMessage(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the text for "Installer_MailboxAntivirusNotInstallMessage" without
			// formatting. The method takes no parameter besides the provider, so any values to be
			// put into the message must be inserted by the caller.
			return (string) resourceProvider.GetResource("Installer_MailboxAntivirusNotInstallMessage");
		}


		/// <summary>
		/// MaintenanceTypeDlg_Title: What would you like to do?
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// MaintenanceTypeDlg_Title opens the run of maintenance-dialog accessors. The Change,
			// Remove and Repair actions below each have their own button, tooltip, phrase and text
			// keys.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlg_Title");
		}


		/// <summary>
		/// MaintenanceTypeDlgChangeButton: &Change
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgChangeButton(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_MaintenanceTypeDlgChangeButton". Its tooltip is fetched by the
			// next method under the same key with Tooltip appended.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgChangeButton");
		}


		/// <summary>
		/// MaintenanceTypeDlgChangeButtonTooltip: Change Feature set
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgChangeButtonTooltip(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The tooltip key is the button key plus Tooltip. The Remove and Repair pairs below
			// follow the same shape, so a new action's keys can be added by copying one group.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgChangeButtonTooltip");
		}


		/// <summary>
		/// MaintenanceTypeDlgChangeDisabledText: This is not possible while other products are using Transport role services.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgChangeDisabledText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_MaintenanceTypeDlgChangeDisabledText". Whether the Change action
			// is disabled is not decided in this class; this method only supplies the text.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgChangeDisabledText");
		}


		/// <summary>
		/// MaintenanceTypeDlgChangePhrase: Change which [ProductName] features are installed.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgChangePhrase(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The Change phrase and the Change text are separate keys. The [ProductName] token
			// that the summary shows in the phrase is returned unsubstituted.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgChangePhrase");
		}


		/// <summary>
		/// MaintenanceTypeDlgChangeText: Change the installed features? (The View->Features page in the Administrator Console shows your currently installed features.)
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgChangeText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns "Installer_MaintenanceTypeDlgChangeText" as stored. The parentheses and
			// arrow seen in the summary are part of the resource value, not built by this code.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgChangeText");
		}


		/// <summary>
		/// MaintenanceTypeDlgRemoveButton: &Remove
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRemoveButton(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The Remove button label. Its key "Installer_MaintenanceTypeDlgRemoveButton" mirrors
			// the Change and Repair button keys and differs from them only in the action word.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRemoveButton");
		}


		/// <summary>
		/// MaintenanceTypeDlgRemoveButtonTooltip: Remove installed features
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRemoveButtonTooltip(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The tooltip for Remove is fetched independently of the button label. A caller that
			// shows both makes two provider calls and gets two separate results.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRemoveButtonTooltip");
		}


		/// <summary>
		/// MaintenanceTypeDlgRemovePhrase: Remove all installed [ProductName] features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRemovePhrase(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_MaintenanceTypeDlgRemovePhrase". As with the other phrase
			// keys, bracketed tokens in the stored text are left for the caller to handle.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRemovePhrase");
		}


		/// <summary>
		/// MaintenanceTypeDlgRemoveText: Remove [ProductName]? (Any customizations you might have made will also be removed.)
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRemoveText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the text under "Installer_MaintenanceTypeDlgRemoveText" unchanged. The
			// result is whatever the provider yields, cast to string, with null passed through.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRemoveText");
		}


		/// <summary>
		/// MaintenanceTypeDlgRepairButton: &Repair
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRepairButton(this IResourceProvider resourceProvider)
		{
            // The guard comes first so that GetResource is never called through a null reference.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The Repair button label, under "Installer_MaintenanceTypeDlgRepairButton". With
			// Change and Remove it completes the three button keys of the maintenance dialog.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRepairButton");
		}


		/// <summary>
		/// MaintenanceTypeDlgRepairButtonTooltip: Repair installed features
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRepairButtonTooltip(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is the Repair button key plus Tooltip, matching the Change and Remove
			// tooltip keys above.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRepairButtonTooltip");
		}


		/// <summary>
		/// MaintenanceTypeDlgRepairPhrase: Reinstall all installed [ProductName] features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRepairPhrase(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_MaintenanceTypeDlgRepairPhrase". Each action has its own phrase
			// key, so wording for one action can change without touching the others.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRepairPhrase");
		}


		/// <summary>
		/// MaintenanceTypeDlgRepairText: Repair [ProductName] to its previous state? (Any customizations you might have made will also be repaired.)
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgRepairText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the Repair text as stored. Its summary mirrors the Remove text but it is a
			// separate key, so the two entries are edited independently.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgRepairText");
		}


		/// <summary>
		/// MaintenanceTypeDlgTitle: Maintenance
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceTypeDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// MaintenanceTypeDlgTitle, without the underscore, is a distinct key from
			// MaintenanceTypeDlg_Title above, and their summaries show different text. Calling the
			// wrong one therefore gives different wording, not an error.
			return (string) resourceProvider.GetResource("Installer_MaintenanceTypeDlgTitle");
		}


		/// <summary>
		/// MaintenanceWelcomeDlg_Title: Welcome to the [ProductName] Maintenance
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceWelcomeDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_MaintenanceWelcomeDlg_Title". Any [ProductName] token in the
			// stored value comes back exactly as stored.
			return (string) resourceProvider.GetResource("Installer_MaintenanceWelcomeDlg_Title");
		}


		/// <summary>
		/// MaintenanceWelcomeDlgDescription: Welcome to the [ProductName] Maintenance.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceWelcomeDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The welcome description is a separate key from the welcome title above, even though
			// the two summaries are almost the same. Each lookup stands on its own.
			return (string) resourceProvider.GetResource("Installer_MaintenanceWelcomeDlgDescription");
		}


		/// <summary>
		/// MaintenanceWelcomeDlgTitle: Maintenance
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MaintenanceWelcomeDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free welcome title key "Installer_MaintenanceWelcomeDlgTitle". Its
			// summary matches that of MaintenanceTypeDlgTitle, but the keys differ and so do the
			// entries looked up.
			return (string) resourceProvider.GetResource("Installer_MaintenanceWelcomeDlgTitle");
		}


		/// <summary>
		/// MmcNotFound: Microsoft Management Console (MMC) and .Net Framework 2.0 are required for the Exchange Transport Security Administrator Console.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_MmcNotFound(this IResourceProvider resourceProvider)
		{
            // This and every other guard checks only the provider. The key literal below is fixed
            // at compile time and cannot be null.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key is "Installer_MmcNotFound". This accessor only reads the message; it checks
			// for nothing itself.
			return (string) resourceProvider.GetResource("Installer_MmcNotFound");
		}


		/// <summary>
		/// NetFrameworkNotFound: Microsoft .Net Framework 2.0 is required to run Exchange Transport Security utilities and Admistrator Console.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_NetFrameworkNotFound(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the message under "Installer_NetFrameworkNotFound". Detecting the missing
			// prerequisite is not done here; this method only looks up the text.
			return (string) resourceProvider.GetResource("Installer_NetFrameworkNotFound");
		}


		/// <summary>
		/// OutOfDiskDlg_Title: Disk Space Requirements
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfDiskDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_OutOfDiskDlg_Title", one of the two title keys for the
			// out-of-disk dialog. The other is OutOfDiskDlgTitle further down.
			return (string) resourceProvider.GetResource("Installer_OutOfDiskDlg_Title");
		}


		/// <summary>
		/// OutOfDiskDlgDescription: The highlighted volumes do not have enough disk space available for the currently selected features.  You can remove some files from that volume, or choose a new installation location.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfDiskDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the description stored under "Installer_OutOfDiskDlgDescription". Any double
			// space or other whitespace inside the stored value is kept as is.
			return (string) resourceProvider.GetResource("Installer_OutOfDiskDlgDescription");
		}


		/// <summary>
		/// OutOfDiskDlgText: &Back
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfDiskDlgText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary shows &Back under a key named Text. The key
			// "Installer_OutOfDiskDlgText", not the summary, decides what is returned.
			return (string) resourceProvider.GetResource("Installer_OutOfDiskDlgText");
		}


		/// <summary>
		/// OutOfDiskDlgTitle: Disk Space Requirements
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfDiskDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free title key for the out-of-disk dialog. It is looked up separately
			// from OutOfDiskDlg_Title.
			return (string) resourceProvider.GetResource("Installer_OutOfDiskDlgTitle");
		}


		/// <summary>
		/// OutOfRbDiskDlg_Title: Out of Rollback Disk Space
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfRbDiskDlg_Title(this IResourceProvider resourceProvider)
		{
            // The pattern is unchanged for the OutOfRbDisk group that follows: check the provider,
            // then one fixed lookup.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_OutOfRbDiskDlg_Title". OutOfRbDisk keys are a different family
			// from OutOfDisk keys; they share no entries even where the summaries look alike.
			return (string) resourceProvider.GetResource("Installer_OutOfRbDiskDlg_Title");
		}


		/// <summary>
		/// OutOfRbDiskDlgDescription: Only [VolumeCostSizeMB] MB is available for removal on the highlighted volumes while the installer is running.  Click Yes if the highlighted volumes have enough disk space available for the currently selected features.  You can also remove some files from the highlighted volumes, or choose a new installation location.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfRbDiskDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary contains [VolumeCostSizeMB] and [ProductName]-style tokens. This method
			// takes no size argument and fills nothing in, so the token text is returned as
			// stored.
			return (string) resourceProvider.GetResource("Installer_OutOfRbDiskDlgDescription");
		}


		/// <summary>
		/// OutOfRbDiskDlgText: If you want to ignore this warning, select "Yes".
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfRbDiskDlgText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the text under "Installer_OutOfRbDiskDlgText". Quotation marks seen in the
			// summary belong to the stored value; this method does no escaping or quoting.
			return (string) resourceProvider.GetResource("Installer_OutOfRbDiskDlgText");
		}


		/// <summary>
		/// OutOfRbDiskDlgText2: If you choose "Yes", setup can continue normally, but you will not be able to uninstall the currently selected features for the product [ProductName].
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfRbDiskDlgText2(this IResourceProvider resourceProvider)
		{
            // As elsewhere, ArgumentNullException is thrown before the Text2 lookup, so a null
            // provider never yields a null string from this method.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Text2 is a key in its own right, not an index. The digit 2 is part of the literal
			// "Installer_OutOfRbDiskDlgText2" and is not computed at run time.
			return (string) resourceProvider.GetResource("Installer_OutOfRbDiskDlgText2");
		}


		/// <summary>
		/// OutOfRbDiskDlgTitle: Out of Rollback Disk Space
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_OutOfRbDiskDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free title key for the OutOfRbDisk dialog, looked up independently of
			// OutOfRbDiskDlg_Title.
			return (string) resourceProvider.GetResource("Installer_OutOfRbDiskDlgTitle");
		}


		/// <summary>
		/// PrepareDlg_Title: [ProductName] Setup Wizard
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_PrepareDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_PrepareDlg_Title". A [ProductName] token in the stored value is
			// returned unsubstituted.
			return (string) resourceProvider.GetResource("Installer_PrepareDlg_Title");
		}


		/// <summary>
		/// PrepareDlgDescription: Please wait while Setup prepares your computer for [ProductName].
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_PrepareDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The description key for the prepare dialog. Its result is returned as stored, tokens
			// included.
			return (string) resourceProvider.GetResource("Installer_PrepareDlgDescription");
		}


		/// <summary>
		/// PrepareDlgTitle: Preparing to Install
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_PrepareDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free prepare title key. Its summary shows different text from
			// PrepareDlg_Title, so the two keys are not interchangeable.
			return (string) resourceProvider.GetResource("Installer_PrepareDlgTitle");
		}


		/// <summary>
		/// PreviousVersionDetectedMessage: An older version of this product has been detected on this machine. Continuing will update this product to the version you currently have.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_PreviousVersionDetectedMessage(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the message under "Installer_PreviousVersionDetectedMessage". Detecting an
			// earlier install is not done here; this method supplies the text only.
			return (string) resourceProvider.GetResource("Installer_PreviousVersionDetectedMessage");
		}


		/// <summary>
		/// ProductName_CF1: [ProductName]
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProductName_CF1(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The key "Installer_ProductName_CF1" is used exactly as written. The summary shows
			// only a bracketed token, which is returned as stored if that is the stored value.
			return (string) resourceProvider.GetResource("Installer_ProductName_CF1");
		}


		/// <summary>
		/// ProgressDlg_Title: [ProductName]
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_ProgressDlg_Title". The progress dialog has no plain
			// ProgressDlgTitle key; its other titles carry a suffix such as Installing or
			// Repairing.
			return (string) resourceProvider.GetResource("Installer_ProgressDlg_Title");
		}


		/// <summary>
		/// ProgressDlgProgressBar: Progress done:
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgProgressBar(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The label for the progress bar, under "Installer_ProgressDlgProgressBar". Trailing
			// punctuation belongs to the stored value.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgProgressBar");
		}


		/// <summary>
		/// ProgressDlgStatusLabel: Status:
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgStatusLabel(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The status label, under "Installer_ProgressDlgStatusLabel". This is a fixed lookup
			// with no status value inserted.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgStatusLabel");
		}


		/// <summary>
		/// ProgressDlgTextChanging: Please wait while Setup removes [ProductName]. This may take several minutes.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTextChanging(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summaries of TextChanging and TextRemoving show identical text, yet they are
			// separate keys. Changing one resource entry leaves the other as it was.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTextChanging");
		}


		/// <summary>
		/// ProgressDlgTextInstalling: Please wait while the Setup Wizard installs [ProductName]. This may take several minutes.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTextInstalling(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The installing text, under "Installer_ProgressDlgTextInstalling". Choosing among
			// Installing, Removing, Repairing and Changing is up to the caller; this class only
			// maps each choice to its key.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTextInstalling");
		}


		/// <summary>
		/// ProgressDlgTextRemoving: Please wait while Setup removes [ProductName]. This may take several minutes.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTextRemoving(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The removing text. Its key differs from the TextChanging key only in the final word,
			// so both must be spelled carefully when they are added or renamed.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTextRemoving");
		}


		/// <summary>
		/// ProgressDlgTextRepairing: Please wait while Setup repairs [ProductName]. This may take several minutes.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTextRepairing(this IResourceProvider resourceProvider)
		{
            // The guard runs on every call, even when the same provider has already passed it for
            // another key; no result is remembered between calls.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The repairing text, under "Installer_ProgressDlgTextRepairing", returned as stored
			// with its [ProductName] token unchanged.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTextRepairing");
		}


		/// <summary>
		/// ProgressDlgTitleChanging: Making Changes
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTitleChanging(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The title key for changing, paired with the TextChanging key above. Title and body
			// are two lookups.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTitleChanging");
		}


		/// <summary>
		/// ProgressDlgTitleInstalling: Installing [ProductName]
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTitleInstalling(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The title for installing, paired with TextInstalling. The returned string is the
			// provider's value cast to string.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTitleInstalling");
		}


		/// <summary>
		/// ProgressDlgTitleRemoving: Removing [ProductName]
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTitleRemoving(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The title for removing, paired with TextRemoving. A null stored value comes back as
			// null, since the cast lets null through.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTitleRemoving");
		}


		/// <summary>
		/// ProgressDlgTitleRepairing: Repairing [ProductName]
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProgressDlgTitleRepairing(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The title for repairing, the last of the four Title/Text pairs for the progress
			// dialog.
			return (string) resourceProvider.GetResource("Installer_ProgressDlgTitleRepairing");
		}


		/// <summary>
		/// ProtectionDlg_AvCheckBox: Create Antivirus Incident
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProtectionDlg_AvCheckBox(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_ProtectionDlg_AvCheckBox". The key suffix is kept as written,
			// with no expansion or renaming.
			return (string) resourceProvider.GetResource("Installer_ProtectionDlg_AvCheckBox");
		}


		/// <summary>
		/// ProtectionDlg_Description: 
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProtectionDlg_Description(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The description key for the protection dialog,
			// "Installer_ProtectionDlg_Description". The stored value is returned without any
			// check on its content.
			return (string) resourceProvider.GetResource("Installer_ProtectionDlg_Description");
		}


		/// <summary>
		/// ProtectionDlg_SubTitle: Helps administrators identify problems with malicious content on their servers.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ProtectionDlg_SubTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The subtitle key for the protection dialog. The three ProtectionDlg_ accessors are
			// independent lookups that share only the key prefix.
			return (string) resourceProvider.GetResource("Installer_ProtectionDlg_SubTitle");
		}


		/// <summary>
		/// RepairExitDialogTitle: Setup wizard was not able to repair the selected features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_RepairExitDialogTitle(this IResourceProvider resourceProvider)
		{
            // A null provider throws here instead of returning a default string, so callers cannot
            // tell a missing provider apart from a missing resource by the return value.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_RepairExitDialogTitle". The name uses Dialog in full where the
			// other keys use Dlg, and the key literal must keep that spelling.
			return (string) resourceProvider.GetResource("Installer_RepairExitDialogTitle");
		}


		/// <summary>
		/// RestartExchangeServicesWarning: Please restart your system to finish installing these features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_RestartExchangeServicesWarning(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the warning under "Installer_RestartExchangeServicesWarning". Asking for or
			// performing a restart is not done here; only the text is fetched.
			return (string) resourceProvider.GetResource("Installer_RestartExchangeServicesWarning");
		}


		/// <summary>
		/// RestartServicesDlg_Description: Apply Changes To: 
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_RestartServicesDlg_Description(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_RestartServicesDlg_Description". Trailing colons or spaces are
			// part of the stored value.
			return (string) resourceProvider.GetResource("Installer_RestartServicesDlg_Description");
		}


		/// <summary>
		/// RestartServicesDlg_SubTitle: Configure restart for Transport service. 
		/// 								Changes will be applied only after restart of services.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_RestartServicesDlg_SubTitle(this IResourceProvider resourceProvider)
		{
            // The null check does not depend on the key, so this multi-line summary does not
            // change the pattern that follows.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary of this key spans two lines. The method returns whatever string the
			// provider yields for "Installer_RestartServicesDlg_SubTitle", without joining or
			// splitting lines.
			return (string) resourceProvider.GetResource("Installer_RestartServicesDlg_SubTitle");
		}


		/// <summary>
		/// ResumeDlg_Title: [ProductName] Document Security
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ResumeDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_ResumeDlg_Title". A [ProductName] token in the stored text is
			// left as is.
			return (string) resourceProvider.GetResource("Installer_ResumeDlg_Title");
		}


		/// <summary>
		/// ResumeDlgDescription: The Setup Wizard will complete the installation of [ProductName]. Click Install to continue or Cancel to exit the wizard.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ResumeDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The resume description key. It is a separate entry from ResumeDlgInstall below,
			// whose summary gives nearly the same sentence without the product token.
			return (string) resourceProvider.GetResource("Installer_ResumeDlgDescription");
		}


		/// <summary>
		/// ResumeDlgInstall: The Setup Wizard will complete the installation. Click Install to continue or Cancel to exit the wizard.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ResumeDlgInstall(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the text under "Installer_ResumeDlgInstall". Despite the name, it is a plain
			// string lookup and starts no installation.
			return (string) resourceProvider.GetResource("Installer_ResumeDlgInstall");
		}


		/// <summary>
		/// ResumeDlgTitle: Resuming the [ProductName] Document Security Setup Wizard
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ResumeDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free resume title key. Its summary differs from ResumeDlg_Title, so
			// the two are distinct entries.
			return (string) resourceProvider.GetResource("Installer_ResumeDlgTitle");
		}


		/// <summary>
		/// SelectSqlServerFormHeader: Select SQL server to use for SEG CLASSIFICATION CONFIGURATIONS and SCOPE CONFIGURATIONS.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SelectSqlServerFormHeader(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the header under "Installer_SelectSqlServerFormHeader". The text is returned
			// as stored, including any upper-case words.
			return (string) resourceProvider.GetResource("Installer_SelectSqlServerFormHeader");
		}


		/// <summary>
		/// ServiceAccountDlgAccount: Account
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgAccount(this IResourceProvider resourceProvider)
		{
            // The guard keeps the ServiceAccountDlg accessors that follow consistent with the
            // rest: each throws on null before reading.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The account label for the service-account dialog, under
			// "Installer_ServiceAccountDlgAccount".
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgAccount");
		}


		/// <summary>
		/// ServiceAccountDlgBrowseUser: Browse...
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgBrowseUser(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The browse button label, under "Installer_ServiceAccountDlgBrowseUser". Any trailing
			// ellipsis is part of the stored value.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgBrowseUser");
		}


		/// <summary>
		/// ServiceAccountDlgDescription: Select the account for [ServiceTitle] to use.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The description key, whose summary holds a [ServiceTitle] token. No service title is
			// passed in, so the token is returned unsubstituted.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgDescription");
		}


		/// <summary>
		/// ServiceAccountDlgNetworkService: Network Service Account
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgNetworkService(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_ServiceAccountDlgNetworkService". This returns only the option's
			// label and sets no account.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgNetworkService");
		}


		/// <summary>
		/// ServiceAccountDlgPassword: Password
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgPassword(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The password label key. It returns display text only; no credential passes through
			// this method.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgPassword");
		}


		/// <summary>
		/// ServiceAccountDlgTitle: [ServiceTitle] Service Account
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The service-account dialog title, with the [ServiceTitle] token from the summary
			// left in place.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgTitle");
		}


		/// <summary>
		/// ServiceAccountDlgUserAccount: Local System Account
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceAccountDlgUserAccount(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The summary shows different wording from what the suffix UserAccount suggests; go by
			// the key "Installer_ServiceAccountDlgUserAccount", which decides what comes back.
			return (string) resourceProvider.GetResource("Installer_ServiceAccountDlgUserAccount");
		}


		/// <summary>
		/// ServiceDescription: The content filtering service handles the virus scanning and filtering of message attachments.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_ServiceDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the service description under "Installer_ServiceDescription". This key has
			// no Dlg part and stands outside the dialog groups.
			return (string) resourceProvider.GetResource("Installer_ServiceDescription");
		}


		/// <summary>
		/// SetupTypeDlg_Title: Choose Setup Type
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlg_Title(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_SetupTypeDlg_Title", the underscore form of the setup-type
			// title. The plain form closes this file.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlg_Title");
		}


		/// <summary>
		/// SetupTypeDlgCompleteButton: All Features
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCompleteButton(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The label for the complete-setup button. Its tooltip, phrase and text follow as
			// three more keys with the same SetupTypeDlgComplete prefix.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCompleteButton");
		}


		/// <summary>
		/// SetupTypeDlgCompleteButtonTooltip: Install all Security product features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCompleteButtonTooltip(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The tooltip key for the complete button, built by appending Tooltip as in the
			// maintenance-dialog keys.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCompleteButtonTooltip");
		}


		/// <summary>
		/// SetupTypeDlgCompletePhrase: 
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCompletePhrase(this IResourceProvider resourceProvider)
		{
            // Each guard throws before the cast, so the cast below only ever sees a value that
            // came from a real provider call.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Looks up "Installer_SetupTypeDlgCompletePhrase". Whatever string is stored, empty or
			// not, is returned without substitution.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCompletePhrase");
		}


		/// <summary>
		/// SetupTypeDlgCompleteText: All Product features will be installed. (Requires most disk space)
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCompleteText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the complete-setup text. Its parenthesised remark is part of the stored
			// value, not appended here.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCompleteText");
		}


		/// <summary>
		/// SetupTypeDlgCustomButton: Select Each
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCustomButton(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The label for the custom-setup button. The Custom group mirrors the Complete group:
			// button, tooltip, phrase and text.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCustomButton");
		}


		/// <summary>
		/// SetupTypeDlgCustomButtonTooltip: Choose to install individual Exchange Security features.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCustomButtonTooltip(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The custom button's tooltip, under the button key plus Tooltip.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCustomButtonTooltip");
		}


		/// <summary>
		/// SetupTypeDlgCustomPhrase: &Custom Setup
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCustomPhrase(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The custom phrase. The summary shows an ampersand-prefixed label here, and it is
			// returned with the ampersand in place.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCustomPhrase");
		}


		/// <summary>
		/// SetupTypeDlgCustomText: Choose the program features that you want installed and where you want them installed. (Recommended for advanced users only)
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgCustomText(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// Returns the custom-setup text under "Installer_SetupTypeDlgCustomText" unchanged.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgCustomText");
		}


		/// <summary>
		/// SetupTypeDlgDescription: Select the setup type that best suits your needs.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgDescription(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The setup-type description. This key has no Complete or Custom prefix, so it belongs
			// to the dialog as a whole.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgDescription");
		}


		/// <summary>
		/// SetupTypeDlgTitle: Choose Setup Type
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		public static string GetString_Installer_SetupTypeDlgTitle(this IResourceProvider resourceProvider)
		{
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }
			// The underscore-free setup-type title, the last accessor in the class. Like the
			// others, it returns the provider's value for its key cast to string, and it throws
			// InvalidCastException if that value is not a string.
			return (string) resourceProvider.GetResource("Installer_SetupTypeDlgTitle");
		}
		#endregion
	}
}
