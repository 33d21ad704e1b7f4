/*
 * Turns fixed resource keys into localized strings through extension methods on IResourceProvider,
 * so callers write provider.GetString_X() instead of passing a key literal and casting the result
 * themselves. Every method does the same two steps: it rejects a null provider with
 * ArgumentNullException, then passes one constant key to GetResource and casts the returned object
 * to string. No state is kept between calls and no method calls another, so the methods can be
 * used in any order and any combination. Nothing here picks a culture or a fallback; that choice
 * is left to the provider.
 */
namespace Enterprise.Common.Localizing
{
    using System;
  	
    public static partial class ResourcesStringsResourceProviderHelper
    {
		/// <summary>
		/// Because this is an extension method, calling it on a null provider variable does not
		/// fail at the call site but enters the body with resourceProvider set to null. The check
		/// below is what turns that case into an ArgumentNullException instead of a
		/// NullReferenceException thrown from the GetResource call.
		/// </summary>
		public static string GetString_PerformanceCounters_CleanScansByAntivirus(this IResourceProvider resourceProvider)
		{
			// The guard runs before any lookup, so a null provider never reaches GetResource and
			// the caller always gets an ArgumentNullException for that case, whichever getter it
			// used.
			if(resourceProvider == null)
			{
				// The literal "resourceProvider" becomes the exception's ParamName and matches the
				// parameter as written; renaming the parameter does not update this string, and
				// every getter repeats the same literal.
				throw new ArgumentNullException("resourceProvider");
			}

			// The key is the method name without its "GetString_" prefix. An explicit cast to
			// string lets a null result through unchanged, so the caller receives null; if the
			// provider returns an object that is not a string, for example a boxed int, the cast
			// throws InvalidCastException rather than converting the value.
			return (string)resourceProvider.GetResource("PerformanceCounters_CleanScansByAntivirus");
		}
		/// <summary>
		/// Each ...ScansByAntivirus getter reads a single key, while several counters further down
		/// are split into separate ...Name and ...Description keys, each with its own getter.
		/// </summary>
		public static string GetString_PerformanceCounters_CorruptedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			// The key is a plain literal, so a misspelling still compiles and only shows up at run
			// time, in whatever way the provider handles a key it does not hold.
			return (string)resourceProvider.GetResource("PerformanceCounters_CorruptedScansByAntivirus");
		}
		public static string GetString_PerformanceCounters_DisinfectedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_DisinfectedScansByAntivirus");
		}
		/// <summary>
		/// Within the PerformanceCounters group the getters run in alphabetical key order, which
		/// mixes antispam and antivirus counters; the position of a getter has no effect on
		/// behaviour, so a new key can be added anywhere in the class.
		/// </summary>
		public static string GetString_PerformanceCounters_ErrorScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ErrorScansByAntispam");
		}
		public static string GetString_PerformanceCounters_FailureScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_FailureScansByAntivirus");
		}
		/// <summary>
		/// Nothing is cached here: each call to this or any other getter performs a fresh
		/// GetResource lookup, so a caller that reads the same string inside a loop pays for one
		/// lookup per iteration.
		/// </summary>
		public static string GetString_PerformanceCounters_FormalScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_FormalScansByAntispam");
		}
		public static string GetString_PerformanceCounters_InfectedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_InfectedScansByAntivirus");
		}
		/// <summary>
		/// Only a ...Description key exists for this entry; the method reads it exactly like every
		/// other getter.
		/// </summary>
		public static string GetString_PerformanceCounters_LicenseViolationDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_LicenseViolationDescription");
		}
		/// <summary>
		/// Here a counter's text is split into a ...Description key and a ...Name key that are read
		/// by two separate calls. Nothing ties the two lookups together, so a caller that needs
		/// both makes two GetResource calls and receives whatever each key holds on its own.
		/// </summary>
		public static string GetString_PerformanceCounters_MailboxAntivirusInterceptorDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_MailboxAntivirusInterceptorDescription");
		}
		/// <summary>
		/// Companion to the ...Description getter just above: same prefix, a different final word,
		/// and therefore a separate resource entry.
		/// </summary>
		public static string GetString_PerformanceCounters_MailboxAntivirusInterceptorName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_MailboxAntivirusInterceptorName");
		}
		public static string GetString_PerformanceCounters_NonscannedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_NonscannedScansByAntivirus");
		}
		public static string GetString_PerformanceCounters_NotDetectedScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_NotDetectedScansByAntispam");
		}
		public static string GetString_PerformanceCounters_PasswordProtectedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_PasswordProtectedScansByAntivirus");
		}
		public static string GetString_PerformanceCounters_ProbableSpamScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ProbableSpamScansByAntispam");
		}
		/// <summary>
		/// The per-second counters also come as Description and Name pairs, one pair per subsystem,
		/// giving four separate keys across the next four getters.
		/// </summary>
		public static string GetString_PerformanceCounters_ScansPerSecondByAntispamDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ScansPerSecondByAntispamDescription");
		}
		public static string GetString_PerformanceCounters_ScansPerSecondByAntispamName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ScansPerSecondByAntispamName");
		}
		public static string GetString_PerformanceCounters_ScansPerSecondByAntivirusDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ScansPerSecondByAntivirusDescription");
		}
		/// <summary>
		/// The strings come back exactly as stored; these getters take no arguments, so any text
		/// the caller builds around them, such as adding units or a server name, happens outside
		/// this class.
		/// </summary>
		public static string GetString_PerformanceCounters_ScansPerSecondByAntivirusName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_ScansPerSecondByAntivirusName");
		}
		public static string GetString_PerformanceCounters_SkippedScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_SkippedScansByAntivirus");
		}
		public static string GetString_PerformanceCounters_SpamScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_SpamScansByAntispam");
		}
		public static string GetString_PerformanceCounters_SuspiciousScansByAntivirus(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_SuspiciousScansByAntivirus");
		}
		/// <summary>
		/// Timed-out counters follow the same Description and Name split; changing one key's text
		/// leaves its partner untouched.
		/// </summary>
		public static string GetString_PerformanceCounters_TimedOutScansByAntispamDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TimedOutScansByAntispamDescription");
		}
		public static string GetString_PerformanceCounters_TimedOutScansByAntispamName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TimedOutScansByAntispamName");
		}
		public static string GetString_PerformanceCounters_TimedOutScansByAntivirusDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TimedOutScansByAntivirusDescription");
		}
		public static string GetString_PerformanceCounters_TimedOutScansByAntivirusName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TimedOutScansByAntivirusName");
		}
		/// <summary>
		/// TotalScanned getters read four more separate keys: one Description and one Name for each
		/// of the two subsystems.
		/// </summary>
		public static string GetString_PerformanceCounters_TotalScannedByAntispamDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TotalScannedByAntispamDescription");
		}
		public static string GetString_PerformanceCounters_TotalScannedByAntispamName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TotalScannedByAntispamName");
		}
		public static string GetString_PerformanceCounters_TotalScannedByAntivirusDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TotalScannedByAntivirusDescription");
		}
		public static string GetString_PerformanceCounters_TotalScannedByAntivirusName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TotalScannedByAntivirusName");
		}
		/// <summary>
		/// Interceptor Description and Name keys close the PerformanceCounters group, which ends
		/// with the TrustedScansByAntispam getter.
		/// </summary>
		public static string GetString_PerformanceCounters_TransportAntispamInterceptorDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TransportAntispamInterceptorDescription");
		}
		public static string GetString_PerformanceCounters_TransportAntispamInterceptorName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TransportAntispamInterceptorName");
		}
		public static string GetString_PerformanceCounters_TransportAntivirusInterceptorDescription(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TransportAntivirusInterceptorDescription");
		}
		public static string GetString_PerformanceCounters_TransportAntivirusInterceptorName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TransportAntivirusInterceptorName");
		}
		/// <summary>
		/// Last getter under the PerformanceCounters prefix; the next getters read keys from the
		/// PostInstallationWizard group.
		/// </summary>
		public static string GetString_PerformanceCounters_TrustedScansByAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PerformanceCounters_TrustedScansByAntispam");
		}
		/// <summary>
		/// Keys in the PostInstallationWizard group are not in alphabetical order, unlike the
		/// counter keys above; lookups go by key alone, so the order of the methods does not
		/// matter.
		/// </summary>
		public static string GetString_PostInstallationWizard_IAcceptCytazoAgreementAndWantToUseCloud(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_IAcceptCytazoAgreementAndWantToUseCloud");
		}
		public static string GetString_PostInstallationWizard_CytazoSettingsStepTitle(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_CytazoSettingsStepTitle");
		}
		public static string GetString_PostInstallationWizard_NotificationsSettingsTitle(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_NotificationsSettingsTitle");
		}
		public static string GetString_PostInstallationWizard_ProtectionSettingsTitle(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_ProtectionSettingsTitle");
		}
		/// <summary>
		/// Title strings for wizard steps are returned as plain text; the getter supplies no
		/// formatting and no default when the provider gives back null.
		/// </summary>
		public static string GetString_PostInstallationWizard_ProxySettingsTitle(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_ProxySettingsTitle");
		}
		public static string GetString_PostInstallationWizard_SpecifyProxyNameOrIp(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_SpecifyProxyNameOrIp");
		}
		public static string GetString_PostInstallationWizard_TurnOnAntispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_TurnOnAntispam");
		}
		public static string GetString_PostInstallationWizard_TurnOnMoebius(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("PostInstallationWizard_TurnOnMoebius");
		}
		/// <summary>
		/// Protection group keys begin here; the same provider serves every group, so nothing
		/// separates UI text from service text beyond the key prefix.
		/// </summary>
		public static string GetString_Protection_AntivirusExclusionSettings(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Protection_AntivirusExclusionSettings");
		}
		public static string GetString_Protection_DagAntivirusPane(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Protection_DagAntivirusPane");
		}
		public static string GetString_Protection_Hub(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Protection_Hub");
		}
		public static string GetString_Protection_MailboxAntivirusPane(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Protection_MailboxAntivirusPane");
		}
		public static string GetString_Protection_SubsystemName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Protection_SubsystemName");
		}
		/// <summary>
		/// ProtectionPane keys use a different prefix from the Protection keys just above; they are
		/// separate entries, and one prefix does not fall back to the other.
		/// </summary>
		public static string GetString_ProtectionPane_EditAntispamRule(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("ProtectionPane_EditAntispamRule");
		}
		public static string GetString_ProtectionPane_EditListItem(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("ProtectionPane_EditListItem");
		}
		/// <summary>
		/// Report group starts here. Keys such as Report_Antispam and Report_AntispamReport differ
		/// only by a suffix and map to separate entries, so each must be present on its own.
		/// </summary>
		public static string GetString_Report_Antispam(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_Antispam");
		}
		public static string GetString_Report_AntispamReport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntispamReport");
		}
		/// <summary>
		/// Default report names are read like any other string; the getter passes no values, so a
		/// caller that builds a name from this text must do any composing itself.
		/// </summary>
		public static string GetString_Report_AntispamReportTemplateDefaultName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntispamReportTemplateDefaultName");
		}
		public static string GetString_Report_AntivirusForDag(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForDag");
		}
		public static string GetString_Report_AntivirusForDagReport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForDagReport");
		}
		public static string GetString_Report_AntivirusForMailbox(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForMailbox");
		}
		public static string GetString_Report_AntivirusForMailboxReport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForMailboxReport");
		}
		public static string GetString_Report_AntivirusForTransport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForTransport");
		}
		public static string GetString_Report_AntivirusForTransportReport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusForTransportReport");
		}
		public static string GetString_Report_AntivirusReport(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_AntivirusReport");
		}
		/// <summary>
		/// The Default...ReportName keys come in Detailed and Standard variants for each report
		/// kind; each variant is a separate key with its own getter.
		/// </summary>
		public static string GetString_Report_DefaultDetailedAntispamReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultDetailedAntispamReportName");
		}
		public static string GetString_Report_DefaultDetailedAntivirusForMailboxReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultDetailedAntivirusForMailboxReportName");
		}
		public static string GetString_Report_DefaultDetailedAntivirusForTransportReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultDetailedAntivirusForTransportReportName");
		}
		public static string GetString_Report_DefaultDetailedAntivirusReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultDetailedAntivirusReportName");
		}
		public static string GetString_Report_DefaultStandardAntispamReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultStandardAntispamReportName");
		}
		public static string GetString_Report_DefaultStandardAntivirusForMailboxReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultStandardAntivirusForMailboxReportName");
		}
		public static string GetString_Report_DefaultStandardAntivirusForTransportReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultStandardAntivirusForTransportReportName");
		}
		public static string GetString_Report_DefaultStandardAntivirusReportName(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_DefaultStandardAntivirusReportName");
		}
		/// <summary>
		/// Returned as stored; any server name a caller combines with this text is added by that
		/// caller, since the getter has no parameter to carry it.
		/// </summary>
		public static string GetString_Report_NameOfServerGeneratingReports(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_NameOfServerGeneratingReports");
		}
		public static string GetString_Report_ReadyReports(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Report_ReadyReports");
		}
		/// <summary>
		/// Single-key getters for a pane and a dialog; like every other method here, they return
		/// null unchanged when the provider yields null.
		/// </summary>
		public static string GetString_RootPane_DuplicateConnectionFound(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("RootPane_DuplicateConnectionFound");
		}
		public static string GetString_SelectConfigurationDialog_Caption(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("SelectConfigurationDialog_Caption");
		}
		/// <summary>
		/// Service_BusinessRules keys begin here. These methods depend only on IResourceProvider
		/// and System, so service code can call them without referencing any UI type.
		/// </summary>
		public static string GetString_Service_BusinessRules_Antispam_BackupMessage(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antispam_BackupMessage");
		}
		public static string GetString_Service_BusinessRules_Antispam_ProcessException(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antispam_ProcessException");
		}
		public static string GetString_Service_BusinessRules_Antispam_ProcessingMessage(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antispam_ProcessingMessage");
		}
		/// <summary>
		/// The message for a timed-out scan is fetched as a whole string; timing values, if any
		/// appear in the output, are supplied by the caller.
		/// </summary>
		public static string GetString_Service_BusinessRules_Antispam_ScanIsTimedOut(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antispam_ScanIsTimedOut");
		}
		/// <summary>
		/// Notification text is split into Body and Subject keys for each case, read by separate
		/// getters. If the stored text holds format placeholders, this method leaves them untouched
		/// and the caller must fill them, for example with string.Format.
		/// </summary>
		public static string GetString_Service_BusinessRules_Antivirus_Notification_CorruptedDetectedBody(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_CorruptedDetectedBody");
		}
		public static string GetString_Service_BusinessRules_Antivirus_Notification_CorruptedDetectedSubject(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_CorruptedDetectedSubject");
		}
		public static string GetString_Service_BusinessRules_Antivirus_Notification_ProtectedDetectedBody(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_ProtectedDetectedBody");
		}
		public static string GetString_Service_BusinessRules_Antivirus_Notification_ProtectedDetectedSubject(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_ProtectedDetectedSubject");
		}
		/// <summary>
		/// The ThreatDetected Body and Subject pair follows the same layout as the Corrupted and
		/// Protected pairs above; each of the six keys is looked up independently.
		/// </summary>
		public static string GetString_Service_BusinessRules_Antivirus_Notification_ThreatDetectedBody(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_ThreatDetectedBody");
		}
		public static string GetString_Service_BusinessRules_Antivirus_Notification_ThreatDetectedSubject(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_Antivirus_Notification_ThreatDetectedSubject");
		}
		/// <summary>
		/// BackupMessage and ProcessException keys repeat under several subsystem prefixes; a key
		/// under one prefix is a different entry from the same suffix under another, so editing one
		/// never changes the others.
		/// </summary>
		public static string GetString_Service_BusinessRules_AntivirusTransport_BackupMessage(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusTransport_BackupMessage");
		}
		public static string GetString_Service_BusinessRules_AntivirusTransport_ProcessException(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusTransport_ProcessException");
		}
		public static string GetString_Service_BusinessRules_AntivirusVsapi_BackupMessage(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusVsapi_BackupMessage");
		}
		/// <summary>
		/// Content and name placeholder keys are returned as stored strings; this getter does
		/// nothing more than the lookup and cast, and any substitution is done by its caller.
		/// </summary>
		public static string GetString_Service_BusinessRules_AntivirusVsapi_ObjectDeletedContentPlaceHolder(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusVsapi_ObjectDeletedContentPlaceHolder");
		}
		public static string GetString_Service_BusinessRules_AntivirusVsapi_ObjectDeletedNamePlaceHolder(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusVsapi_ObjectDeletedNamePlaceHolder");
		}
		public static string GetString_Service_BusinessRules_AntivirusVsapi_ProcessException(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_BusinessRules_AntivirusVsapi_ProcessException");
		}
		/// <summary>
		/// Service_Scanning keys begin here; compiler and scanner messages are fetched the same way
		/// as UI strings, with no extra validation of the text.
		/// </summary>
		public static string GetString_Service_Scanning_Antispam_Compiler_DataBaseCompileConfiguration(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antispam_Compiler_DataBaseCompileConfiguration");
		}
		public static string GetString_Service_Scanning_Antispam_Compiler_DataBaseCompiled(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antispam_Compiler_DataBaseCompiled");
		}
		/// <summary>
		/// This key and Service_Scanning_As_Engine_Logging_CallbackPrefix further down are spelled
		/// differently and so name two entries; the two getters can return different text, and
		/// updating one leaves the other unchanged.
		/// </summary>
		public static string GetString_Service_Scanning_Antispam_Engine_LoggingCallbackPrefix(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antispam_Engine_LoggingCallbackPrefix");
		}
		public static string GetString_Service_Scanning_Antispam_Scanner_DataBaseLoaded(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antispam_Scanner_DataBaseLoaded");
		}
		/// <summary>
		/// ScanningError and ScanningUnknownError are separate keys; choosing between them is up to
		/// the caller, since neither getter looks at any error value.
		/// </summary>
		public static string GetString_Service_Scanning_Antivirus_Engine_ScanningError(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antivirus_Engine_ScanningError");
		}
		public static string GetString_Service_Scanning_Antivirus_Engine_ScanningEventRaised(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antivirus_Engine_ScanningEventRaised");
		}
		public static string GetString_Service_Scanning_Antivirus_Engine_ScanningUnknownError(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_Antivirus_Engine_ScanningUnknownError");
		}
		/// <summary>
		/// Note the key spelling "As_Engine_Logging_CallbackPrefix" with an extra underscore; the
		/// lookup uses exactly this literal, so a caller that wants the other prefix entry must
		/// call the other getter.
		/// </summary>
		public static string GetString_Service_Scanning_As_Engine_Logging_CallbackPrefix(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			return (string)resourceProvider.GetResource("Service_Scanning_As_Engine_Logging_CallbackPrefix");
		}
		/// <summary>
		/// Like every getter here, this final one holds no state and can be called from any thread
		/// without coordinating with the other methods; any thread-safety concerns lie with the
		/// provider's GetResource.
		/// </summary>
		public static string GetString_Service_Scanning_As_Engine_LoggingCategory(this IResourceProvider resourceProvider)
		{
			if(resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

			// The cast is the last step and nothing follows it, so a null from the provider
			// reaches the caller as null, and a non-string result surfaces as InvalidCastException
			// here rather than later.
			return (string)resourceProvider.GetResource("Service_Scanning_As_Engine_LoggingCategory");
		}    }
}
