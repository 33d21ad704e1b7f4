/*
 * Holds the antispam settings that scanning components read, and turns them into the engine
 * configuration, a per-status action table and a list of named filter options. Assigning
 * GeneralSettings or AdvancedSettings rebuilds a cached option list by reflecting over properties
 * tagged with DynamicOptionNameAttribute, so CreateFilterOptions only returns what is already
 * built. CreateKasConfiguration combines the general, advanced, blocklist and Moebius settings
 * with license state and the CytazoAgreement flag, so all of those properties must be set before
 * it is called. Assigning ActionSettings builds a new status-to-action table, and GetActionFor
 * answers lookups from it for the classes that act on each scanned message.
 */
namespace BusinessRules.Antispam
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Text.RegularExpressions;

	using Configuration.SecurityForExchange.Antispam.BusinessRules;
	using Configuration.SecurityForExchange.Antispam.Engine;
	using Configuration.SecurityForExchange.ScanExcludedItem;

	using Enterprise.Common;
	using Enterprise.Common.Licensing;
	using Enterprise.Common.Text;

	using global::Scanning.Antispam.Engine;

	using Exchange.Scanning.Antispam.Interfaces;

	using Resources.Strings.SecurityForEx;

	using KasConfiguration = Exchange.Scanning.Antispam.Interfaces.KasConfiguration;

	public class AntispamConfigurationProvider : IAntispamConfigurationProvider
	{
		/// <summary>
		/// Maps each engine status to the action to apply. It starts empty, so GetActionFor throws
		/// KeyNotFoundException for every status until ActionSettings has been assigned once.
		/// </summary>
		private Dictionary<KasStatus, IAntispamAction> _actionSettings;
		private IAntispamGeneralSettings _generalSettings;
		private IAntispamAdvancedSettings _advancedSettings;
		/// <summary>
		/// Starts as an empty array so CreateFilterOptions returns an empty array rather than null
		/// before either settings subset is assigned.
		/// </summary>
		private FilterOption[] _cachedFilterOptions = new FilterOption[0];
		private readonly ILicensingProvider _licensingProvider;
		private readonly int _applicationIdentifier;
		private readonly Version _applicationVersion;

		public AntispamConfigurationProvider(int applicationIdentifier, Version applicationVersion, ILicensingProvider licensingProvider)
		{
			AdvancedGuard.CheckValuesNotNull(licensingProvider);
			_applicationIdentifier = applicationIdentifier;
			_applicationVersion = applicationVersion;
			_actionSettings = new Dictionary<KasStatus, IAntispamAction>();
			_licensingProvider = licensingProvider;
		}

		public IAntispamPerformanceSettings PerformanceSettings { get; set; }

		public IAntispamGeneralSettings GeneralSettings
		{
			get { return _generalSettings; }
			set
			{
				_generalSettings = value; 
				// Rebuilt on every assignment, including an assignment of null; a null subset
				// simply contributes no options.
				UpdateFilterOptions();
			}
		}

		public IAntispamAdvancedSettings AdvancedSettings
		{
			get { return _advancedSettings; }
			set
			{
				_advancedSettings = value; 
				UpdateFilterOptions();
			}
		}

		public IMoebiusSettings MoebiusSettings { get; set; }

		public IEnumerable<Regex> RecipientAddressWhiteListRegexps
		{
			get
			{
				// Read once into a local so Enabled and List come from the same object. When
				// exclusions are disabled an empty array is returned. Otherwise the query is lazy,
				// so the wildcard patterns are created again each time the result is enumerated.
				IGroupExpandedAntispamUserScanExclusions emailExclusionList = EmailExclusionList;
				return emailExclusionList.Enabled
				       ? from addressMask in emailExclusionList.List
				         select WildcardPatternFactory.Create(addressMask.Email)
				       : new Regex[0];
			}
		}

		public FilterOption[] CreateFilterOptions()
		{
			// Returns the cached array itself, not a copy, so every caller shares the same
			// instance.
			return _cachedFilterOptions;
		}

		public IAntispamDnsBlacklistSettings DnsBlacklistSettings { get; set; }

		public IAntispamSpamUrlRealtimeBlocklistSettings SpamUrlRealtimeBlocklistSettings { get; set; }

		public KasConfiguration CreateKasConfiguration()
		{
			// Urgent detection and the cloud are enabled only when their setting is on, the
			// CytazoAgreement is accepted and the license is good, while Moebius needs only its
			// setting and a good license. Each check asks the licensing provider again, so one
			// call can query it up to three times.
			bool useUDS = AdvancedSettings.UseUrgentDetectionSystem
			              && AreExternalServicesAllowed();

			// Text and HTML parsing, profiles and content filtration are always on, and the
			// received-header limit is fixed at 4. The timeouts and the identifier and version
			// parts given to the constructor are cast to uint.
			KasConfiguration settings = new KasConfiguration
			                         	{
			                         		ParsePlainText = true,
			                         		ParseHtml = true,
			                         		UseProfiles = true,
			                         		UseGsg = AdvancedSettings.UseGsg,
			                         		UseContentFiltration = true,
			                         		ReceivedHeadersLimit = 4,
			                         		AppId = (uint) _applicationIdentifier,
			                         		AppVersionMajor = (uint) _applicationVersion.Major,
			                         		AppVersionMinor = (uint) _applicationVersion.Minor,
			                         		AppVersionBuild = (uint) _applicationVersion.Revision,
			                         		ParseMsoffice = GeneralSettings.ParseMsoffice,
			                         		ParsePdf = GeneralSettings.ParsePdf,
			                         		ParseRtf = GeneralSettings.ParseRtf,
			                         		UseDns = AdvancedSettings.UseDns,
			                         		UseSpf = AdvancedSettings.UseSpf,
			                         		UseUrgentDetectionSystem = useUDS,
			                         		UseDnsBlacklistDefault = AdvancedSettings.UseDnsBlacklistDefault,
											UseSpamUrlRealtimeBlocklistsDefault = AdvancedSettings.UseSpamUrlRealtimeBlocklistsDefault,
			                         		UseCloud =
			                         			AdvancedSettings.UseCloud
			                         			&& AreExternalServicesAllowed(),
			                         		CloudTimeout = (uint) AdvancedSettings.CloudTimeout,
			                         		DnsTimeout = (uint) AdvancedSettings.DnsTimeout,
			                         		UrgentDetectionSystemTimeout = (uint) AdvancedSettings.UrgentDetectionSystemTimeout,
			                         		UseDnsBlacklist = DnsBlacklistSettings.Enabled,
			                         		UseSpamUrlRealtimeBlocklists = SpamUrlRealtimeBlocklistSettings.Enabled,
			                         		UseMoebius = MoebiusSettings.IsMoebiusEnabled && IsLicenseGood()
			                         	};

			return settings;
		}

		public IAntispamActionSettings ActionSettings
		{
			set
			{
				// A null value fails here, before the current table is touched.
				Guard.GetNotNull(value, "ActionSettings");

				// The current table is copied, filled, and then swapped in by a single reference
				// assignment, so a reader in GetActionFor never sees a partly filled table.
				Dictionary<KasStatus, IAntispamAction> newActionSettings =
					new Dictionary<KasStatus, IAntispamAction>(_actionSettings);

				// Formal, Unverdicted and Clean all share the Clean action, while
				// FormalPropagating below takes the Formal action.
				newActionSettings[KasStatus.Formal] = value.Clean;
				newActionSettings[KasStatus.Unverdicted] = value.Clean;
				newActionSettings[KasStatus.Clean] = value.Clean;

				newActionSettings[KasStatus.Spam] = value.Spam;
				newActionSettings[KasStatus.ProbableSpam] = value.ProbableSpam;
				newActionSettings[KasStatus.FormalPropagating] = value.Formal;
				newActionSettings[KasStatus.Blacklisted] = value.Blacklisted;

				// EngineError always gets a fresh ErrorAntispamAction whatever the configured
				// actions say, so an engine failure passes the message unchanged.
				newActionSettings[KasStatus.EngineError] = new ErrorAntispamAction();

				_actionSettings = newActionSettings;
			}
		}

		public IGroupExpandedAntispamUserScanExclusions EmailExclusionList { get; set; }

		public IAntispamAction GetActionFor(KasStatus status)
		{
			// Throws KeyNotFoundException for a status with no entry.
			return _actionSettings[status];
		}

		public ICytazoAgreement CytazoAgreement { get; set; }

		private void UpdateFilterOptions()
		{
			// Advanced options come first, then general ones. Each subset removes duplicates only
			// within itself, so a name tagged in both subsets appears twice in the result.
			_cachedFilterOptions = GetFilterOptionsFromSubset(AdvancedSettings).Concat(GetFilterOptionsFromSubset(GeneralSettings)).ToArray();
		}

		private static IEnumerable<FilterOption> GetFilterOptionsFromSubset(object source)
		{
			if (source == null)
			{
				return Enumerable.Empty<FilterOption>();
			}

			// Keyed by option name, so if two properties carry the same name the value read last
			// wins.
			Dictionary<string, int> pairs = new Dictionary<string, int>();

			// A bool becomes 1 or 0, e.g. true gives 1. Any other value is unboxed as int, so a
			// tagged property must hold a bool or an int, or the cast throws InvalidCastException.
			Converter<object, int> converter =
				x => x.GetType() == typeof(bool) ? (((bool)x) ? 1 : 0) : (int)x;

			foreach (PropertyInfo pi in source.GetType().GetProperties())
			{
				// Passing false means only attributes declared directly on the property are read,
				// not inherited ones.
				foreach (object customAttribute in pi.GetCustomAttributes(typeof(DynamicOptionNameAttribute), false))
				{
					pairs[(((DynamicOptionNameAttribute)customAttribute).Name)] =
						converter(pi.GetValue(source, null));
				}
			}

			return pairs.Select(
				pair =>
				new FilterOption
				{
					Name = pair.Key, Value = pair.Value
				}).ToArray();
		}

		// Assumption: license is good if it's functional and it's not not licensed
		private bool IsLicenseGood()
		{
			// Asks the provider on every call, and nothing is cached here.
			LicensingStatusInfo licenseStatus = _licensingProvider.GetLicensingStatusInfo();

			return licenseStatus.IsFunctional
			       && (licenseStatus.InvalidityReason != InvalidityReason.NotLicensed);
		}

		private bool AreExternalServicesAllowed()
		{
			// Because && short-circuits, the license is queried only when the agreement is
			// accepted.
			return CytazoAgreement.IsCytazoAgreementAccepted
			       && IsLicenseGood();
		}

		/// <summary>
		/// Fixed action used for EngineError: pass the message, with every bool flag left false (no
		/// header, prefix or backup) and an empty prefix.
		/// </summary>
		private class ErrorAntispamAction : IAntispamAction
		{
			public ErrorAntispamAction()
			{
				Action = AntispamFilterAction.Pass;
				SubjectPrefix = string.Empty;
			}

			#region IAntispamAction Members

			public AntispamFilterAction Action { get; set; }
			public bool AddSpamConfidenceLevelHeader { get; set; }
			public bool AddSubjectPrefix { get; set; }
			public string SubjectPrefix { get; set; }
			public bool BackupMessage { get; set; }

			#endregion
		}
	}
}
