using System.Collections.Generic;
using System.Text.RegularExpressions;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam.Engine;

namespace BusinessRules.Antispam
{
	/// <summary>
	/// This interface describes the configuration provider for antispam properties.
	/// </summary>
	public interface IAntispamConfigurationProvider
	{
		/// <summary>
		/// Gets the action for the specified <paramref name="status"/>.
		/// </summary>
		/// <param name="status">The status.</param>
		/// <returns>The <see cref="IAntispamAction"/> for the specified <paramref name="status"/> token.</returns>
		IAntispamAction GetActionFor(KasStatus status);

		/// <summary>
		/// A new engine configuration is built for every scan.
		/// </summary>
		KasConfiguration CreateKasConfiguration();

		/// <summary>
		/// A new set of filtration options is built for every scan.
		/// </summary>
		FilterOption[] CreateFilterOptions();

		/// <summary>
		/// Gets the performance settings.
		/// </summary>
		IAntispamPerformanceSettings PerformanceSettings { get; }

		/// <summary>
		/// Gets the general settings.
		/// </summary>
		IAntispamGeneralSettings GeneralSettings { get; }
		
		/// <summary>
		/// Gets the advanced settings.
		/// </summary>
		IAntispamAdvancedSettings AdvancedSettings { get; }

		/// <summary>
		/// Gets a collection of recipient address whitelist regular expressions.
		/// </summary>
		IEnumerable<Regex> RecipientAddressWhiteListRegexps { get; }
	}
}
