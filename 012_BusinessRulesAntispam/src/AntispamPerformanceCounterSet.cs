/*
 * Defines the single set of antispam performance counters. It has five fixed counters plus one
 * verdict counter for each KasStatus key in VerdictNameGetters. Counter names are fixed strings,
 * while descriptions are functions of an IResourceProvider, so their text is looked up from
 * whichever provider they are given. Statuses absent from the dictionary get no verdict counter
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Localizing;
using Common.PerformanceCounters;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam
{
	public class AntispamPerformanceCounterSet : ProductFeaturePerformanceCounterSet<KasStatus>
	{
		/// <summary>
		/// Returns the same object to every caller; it is created during the type's static
		/// initialization.
		/// </summary>
		public static AntispamPerformanceCounterSet Instance
		{
			get { return InstanceField; }
		}

		/// <summary>
		/// The verdict texts of the statuses, grouped as the backup's verdict codes group them.
		/// </summary>
		private static readonly IDictionary<KasStatus, Func<IResourceProvider, string>> VerdictNameGetters = new Dictionary<KasStatus, Func<IResourceProvider, string>>
			{
				{ KasStatus.None, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_CheckingIsNotColmpleteScansByAntispam },
				{ KasStatus.ScanAborted, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_CheckingIsNotColmpleteScansByAntispam },
				{ KasStatus.Clean, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_NotDetectedScansByAntispam },
				{ KasStatus.Unverdicted, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_NotDetectedScansByAntispam },
				{ KasStatus.Spam, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_SpamScansByAntispam },
				{ KasStatus.Phish, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_SpamScansByAntispam },
				{ KasStatus.ProbableSpam, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ProbableSpamScansByAntispam },
				{ KasStatus.Gray, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ProbableSpamScansByAntispam },
				{ KasStatus.Blacklisted, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_BlacklistedScansByAntispam },
				{ KasStatus.Formal, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_FormalScansByAntispam },
				{ KasStatus.FormalPropagating, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_FormalScansByAntispam },
				{ KasStatus.Pass, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TrustedScansByAntispam },
				{ KasStatus.Invalid, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ErrorScansByAntispam },
				{ KasStatus.ScanFailedInternalError, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ErrorScansByAntispam },
				{ KasStatus.EngineError, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ErrorScansByAntispam },
				{ KasStatus.TimedOut, ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TimedOutScansByAntispamName }
			};

		/// <summary>
		/// Static initializers run in textual order, so VerdictNameGetters is already filled when
		/// this constructor call runs. If this field came first, the constructor would read a null
		/// dictionary.
		/// </summary>
		private static readonly AntispamPerformanceCounterSet InstanceField = new AntispamPerformanceCounterSet();

		/// <summary>
		/// The constructor is private, so InstanceField is the only instance. Each dictionary entry
		/// becomes its own counter, even where statuses share a text. For example, Spam and Phish
		/// get separate counters with the same description.
		/// </summary>
		private AntispamPerformanceCounterSet()
			: base(new PerformanceCounterDescriptor("Active scanning threads", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ActiveScanningThreadsByAntispamDescription),
				new PerformanceCounterDescriptor("Average scanning time", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AverageScanningTimeByAntispamDescription),
				new PerformanceCounterDescriptor("Total scanned", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TotalScannedByAntispamDescription),
				new PerformanceCounterDescriptor("Scans per second", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_ScansPerSecondByAntispamDescription),
				new PerformanceCounterDescriptor("Timed out scans", ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_TimedOutScansByAntispamDescription),
				VerdictNameGetters.Select(verdict => new KeyValuePair<KasStatus, PerformanceCounterDescriptor>(verdict.Key, MakeVerdictCounterDescriptor(verdict.Key.ToString(), verdict.Value))))
		{
		}

		private static PerformanceCounterDescriptor MakeVerdictCounterDescriptor(string verdictName, System.Func<IResourceProvider, string> verdictNameGetter)
		{
			// The name embeds the enum member name, so KasStatus.Phish yields "Number of verdicts
			// [Phish]". TimedOut thus gets a verdict counter in addition to the fixed "Timed out
			// scans" counter. The description lambda formats the template with the group text,
			// both taken from the provider it receives.
			return new PerformanceCounterDescriptor("Number of verdicts [" + verdictName + "]",
				resourceProvider => string.Format(ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AntispamVerdictDescriptionTemplate(resourceProvider),
												verdictNameGetter(resourceProvider)));
		}
	}
}
