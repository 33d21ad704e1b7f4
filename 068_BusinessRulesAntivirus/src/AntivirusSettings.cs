using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Configuration.Subsets.Updates;
using InterceptorContext;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The settings an antivirus processor works with; the subsets are kept up to date by the
	/// persistence manager.
	/// </summary>
	public abstract class AntivirusSettings
	{
		/// <summary>
		/// The action for a message whose scan failed.
		/// </summary>
		public FilterAction ErrorFilterAction { get; set; }

		/// <summary>
		/// The action for a message whose scan timed out.
		/// </summary>
		public FilterAction TimeoutFilterAction { get; set; }

		public AntivirusPerformanceSettings PerformanceSettings { get; set; }

		public IAntivirusExclusionSettings3 ExclusionSettings { get; set; }

		public IGroupExpandedAntivirusUserScanExclusions ExcludedEmailAddressesSettings { get; set; }

		public IAntivirusUpdateStatusSubset UpdateStatus { get; set; }

		/// <summary>
		/// What to do with infected, protected and corrupted objects.
		/// </summary>
		public abstract IAntivirusActionSettings ActionSettings { get; }
	}
}
