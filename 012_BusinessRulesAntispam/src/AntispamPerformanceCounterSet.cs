using Enterprise.Common.Localizing;
using Common.PerformanceCounters;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam
{
	/// <summary>
	/// Performance counters keyed by verdict status, exposed through one shared instance.
	/// </summary>
	public class AntispamPerformanceCounterSet : ProductFeaturePerformanceCounterSet<KasStatus>
	{
		public static AntispamPerformanceCounterSet Instance
		{
			get { return InstanceField; }
		}

		private static readonly AntispamPerformanceCounterSet InstanceField = new AntispamPerformanceCounterSet();

		/// <summary>
		/// Counter names embed the verdict, for example "Number of verdicts [Spam]"; descriptions
		/// are localized per resource provider.
		/// </summary>
		private static PerformanceCounterDescriptor MakeVerdictCounterDescriptor(string verdictName, System.Func<IResourceProvider, string> verdictNameGetter)
		{
			return new PerformanceCounterDescriptor("Number of verdicts [" + verdictName + "]",
				resourceProvider => string.Format(ResourcesStringsResourceProviderHelper.GetString_PerformanceCounters_AntispamVerdictDescriptionTemplate(resourceProvider),
												verdictNameGetter(resourceProvider)));
		}
	}
}
