/*
 * Defines the antivirus performance counters: five general descriptors and one counter per verdict
 * in a dictionary keyed by AntivirusScanResult, all passed to the base set. The single instance is
 * built during type initialization and reached through Instance; the private constructor keeps
 * other code from creating more. Most verdict descriptions come from one localized template filled
 * with the verdict's localized name, while LicenseViolation and BasesCorrupted use a whole
 * description of their own. Counter names are plain English text and are not localized.
 */
using System;
using System.Collections.Generic;
using Common.PerformanceCounters;
using Enterprise.Common.Localizing;
using Enterprise.Scanning.Antivirus;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// Performance counters keyed by the antivirus verdict, exposed through one shared instance;
	/// a timed-out scan is counted by the timed-out counter.
	/// </summary>
	public class AntivirusPerformanceCounterSet : ProductFeaturePerformanceCounterSet<AntivirusScanResult>
	{
		/// <summary>
		/// Returns the same object every time, so all callers share one set of counters.
		/// </summary>
		public static AntivirusPerformanceCounterSet Instance
		{
			get { return InstanceField; }
		}

		/// <summary>
		/// A static readonly field: the runtime creates it once, during type initialization, before
		/// Instance first returns it.
		/// </summary>
		private static readonly AntivirusPerformanceCounterSet InstanceField = new AntivirusPerformanceCounterSet();

		/// <summary>
		/// The dictionary lists thirteen verdicts: eleven built by MakeVerdictCounterDescriptor and
		/// two with descriptions of their own. Every description is passed as a function of the
		/// resource provider, a method group or a lambda, so the text is resolved per provider
		/// rather than fixed here.
		/// </summary>
		private AntivirusPerformanceCounterSet()
			: base(new PerformanceCounterDescriptor("Active scanning threads", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ActiveScanningThreadsByAntivirusDescription),
				new PerformanceCounterDescriptor("Average scanning time", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AverageScanningTimeByAntivirusDescription),
				new PerformanceCounterDescriptor("Total scanned", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TotalScannedByAntivirusDescription),
				new PerformanceCounterDescriptor("Scans per second", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ScansPerSecondByAntivirusDescription),
				new PerformanceCounterDescriptor("Timed out scans", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TimedOutScansByAntivirusDescription),
				new Dictionary<AntivirusScanResult, PerformanceCounterDescriptor>
					{
						{ AntivirusScanResult.Clean, MakeVerdictCounterDescriptor(AntivirusScanResult.Clean, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_CleanScansByAntivirus) },
						{ AntivirusScanResult.Infected, MakeVerdictCounterDescriptor(AntivirusScanResult.Infected, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_InfectedScansByAntivirus) },
						{ AntivirusScanResult.Disinfected, MakeVerdictCounterDescriptor(AntivirusScanResult.Disinfected, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_DisinfectedScansByAntivirus) },
						{ AntivirusScanResult.Suspicious, MakeVerdictCounterDescriptor(AntivirusScanResult.Suspicious, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_SuspiciousScansByAntivirus) },
						{ AntivirusScanResult.Nonscanned, MakeVerdictCounterDescriptor(AntivirusScanResult.Nonscanned, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_NonscannedScansByAntivirus) },
						{ AntivirusScanResult.Corrupted, MakeVerdictCounterDescriptor(AntivirusScanResult.Corrupted, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_CorruptedScansByAntivirus) },
						{ AntivirusScanResult.AccessDenied, MakeVerdictCounterDescriptor(AntivirusScanResult.AccessDenied, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AccessDeniedScansByAntivirus) },
						{ AntivirusScanResult.Canceled, MakeVerdictCounterDescriptor(AntivirusScanResult.Canceled, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_CanceledScansByAntivirus) },
						{ AntivirusScanResult.Failure, MakeVerdictCounterDescriptor(AntivirusScanResult.Failure, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_FailureScansByAntivirus) },
						{ AntivirusScanResult.Skipped, MakeVerdictCounterDescriptor(AntivirusScanResult.Skipped, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_SkippedScansByAntivirus) },
						{ AntivirusScanResult.PasswordProtected, MakeVerdictCounterDescriptor(AntivirusScanResult.PasswordProtected, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_PasswordProtectedScansByAntivirus) },
						// These two have a whole description of their own.
						{ AntivirusScanResult.LicenseViolation, new PerformanceCounterDescriptor(VerdictCounterName(AntivirusScanResult.LicenseViolation), ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_LicenseViolationDescription) },
						{ AntivirusScanResult.BasesCorrupted, new PerformanceCounterDescriptor(VerdictCounterName(AntivirusScanResult.BasesCorrupted), ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_BasesCorruptedDescription) }
					})
		{
		}

		/// <summary>
		/// Counter names embed the verdict, for example "Number of verdicts [Infected]"; descriptions
		/// are localized per resource provider.
		/// </summary>
		private static PerformanceCounterDescriptor MakeVerdictCounterDescriptor(AntivirusScanResult verdict, Func<IResourceProvider, string> verdictNameGetter)
		{
			// The template's {0} is replaced by the verdict name from the same provider; both
			// strings are fetched only when the lambda is invoked, so each provider yields its own
			// language.
			return new PerformanceCounterDescriptor(VerdictCounterName(verdict),
				resourceProvider => string.Format(ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AntivirusVerdictDescriptionTemplate(resourceProvider),
												verdictNameGetter(resourceProvider)));
		}

		/// <summary>
		/// The name comes from the enum member's name, so renaming an AntivirusScanResult member
		/// renames its counter.
		/// </summary>
		private static string VerdictCounterName(AntivirusScanResult verdict)
		{
			// LicenseViolation yields "Number of verdicts [LicenseViolation]", the same naming
			// scheme as the templated counters although its description differs.
			return "Number of verdicts [" + verdict + "]";
		}
	}
}
