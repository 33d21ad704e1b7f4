/*
 * Binds an administration console view to the antispam configuration subsets held in an
 * AntispamSubsetsContainer. Most properties read and write one subset value directly and then
 * raise their own change notification. When the container reports that a subset was replaced, the
 * matching handler rebinds any child view model to the new subset object and then refreshes the
 * bindings. Rules and the description strings are built from the shared action settings and
 * resource provider, not stored separately. The container is the single source of truth, so this
 * class holds almost no setting state of its own.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Common;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Configuration.Subsets;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Validation;
using Ui.Mmc.Controls.AdObjectsEditableList;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Ui.Mmc.Nodes.Protection.Model;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
	/// <summary>
	/// Every simple setter writes straight into the current subset object. A value set here is lost
	/// if the container later replaces that subset before it is saved.
	/// </summary>
	public class AntispamProtectionViewModel : ViewModelBase
	{
		/// <summary>
		/// Supplies the localized strings for the severity descriptions, the rule adapters, the
		/// rule view models and the proxy validation message.
		/// </summary>
		readonly IResourceProvider _resourceProvider;
		/// <summary>
		/// Holds the live subsets and raises one event per subset when it is replaced. Nearly every
		/// getter and setter goes through it.
		/// </summary>
		readonly AntispamSubsetsContainer _subsetsContainer;
		/// <summary>
		/// Holds the four action rule adapters that were built the last time the action settings
		/// were loaded. It is reassigned as a whole on each load.
		/// </summary>
		IEnumerable<AntispamRuleAdapter> _rules;

		/// <summary>
		/// Maps the integer Severity to a localized label, for example Standard to the
		/// FilteringLevel1 string. It is built once in the constructor.
		/// </summary>
		OneToOneMapper<int, string> _severityDescriptionProvider;
		OneToOneMapper<int, string> _severityToolTipDescriptionProvider;

		public AntispamProtectionViewModel(
			IResourceProvider resourceProvider, 
			AntispamCytazoUdsSettingsViewModel antispamCytazoUdsSettingsViewModel,
			AntispamSubsetsContainer subsetsContainer)
		{
			// All three dependencies are checked together before any of them is used, so a null
			// argument fails here and not later inside an event handler.
			AdvancedGuard.CheckValuesNotNull(new { resourceProvider, antispamCytazoUdsSettingsViewModel, subsetsContainer });

			_resourceProvider = resourceProvider;
			_subsetsContainer = subsetsContainer;
			// The handlers subscribed here dereference the list view models, such as
			// WhiteEmailsList. Those are assigned through public setters, so they must be set
			// before the container raises the matching change event.
			SubscribeToSubsetChanges();

			AntispamCytazoUdsSettingsViewModel = antispamCytazoUdsSettingsViewModel;

			// Stays empty until the ActionSettingsChanged event triggers OnActionListLoaded, which
			// replaces this instance.
			Rules = new ObservableCollection<AntispamRuleViewModel>();

			// Each ranged value is bound to a settings interface through a selector expression.
			// UpdatePropertySource later points it at the actual subset object.
			DnsTimeout = new SubsetRangedIntValueViewModel<IAntispamAdvancedSettings>(settings => settings.DnsTimeout);
			MaxScanTime = new SubsetRangedIntValueViewModel<IAntispamPerformanceSettings>(settings => settings.TimeoutInSeconds);
			MaxScanSize = new SubsetRangedIntValueViewModel<IAntispamPerformanceSettings>(settings => settings.MessageMaximumSizeInKb);

			// Both mappers read resource strings at construction, so a later language change is
			// not reflected in them.
			InitializeSeverityDescriptionProvider();
			InitializeSeverityToolTipDescriptionProvider();
		}

		public ObservableCollection<AntispamRuleViewModel> Rules { get; private set; }

		public AntispamCytazoUdsSettingsViewModel AntispamCytazoUdsSettingsViewModel { get; private set; }

		public string HelpTopicId { get; set; }

		#region Visibility properties

		/// <summary>
		/// Hides the whole antispam view unless the Antispam component is reported as installed in
		/// the deployment information.
		/// </summary>
		public bool IsVisible
		{
			get { return _subsetsContainer.DeploymentInformation.IsComponentInstalled(FeatureId.Antispam); }
		}

		/// <summary>
		/// The section starts expanded only when the transport antivirus component is absent.
		/// </summary>
		public bool IsExpanded
		{
			get { return !_subsetsContainer.DeploymentInformation.IsComponentInstalled(FeatureId.AntivirusTransport); }
		}

		#endregion

		#region ProtectionEnabled property

		public bool ProtectionEnabled
		{
			get { return _subsetsContainer.AntispamGeneralSettings.ProtectionEnabled; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.ProtectionEnabled = value;
				InvokePropertyChanged(() => ProtectionEnabled);
			}
		}

		#endregion

		public string AntispamFilteringLevelDescription
		{
			get { return _severityDescriptionProvider.Map(Severity); }
		}

		public string AntispamFilteringLevelToolTipDescription
		{
			get { return _severityToolTipDescriptionProvider.Map(Severity); }
		}

		#region Severity property

		/// <summary>
		/// Exposed as an int for binding. The getter and setter cast between int and
		/// FiltrationSeverity without any range check.
		/// </summary>
		public int Severity
		{
			get { return (int)_subsetsContainer.AntispamGeneralSettings.Severity; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.Severity = (FiltrationSeverity) value;

				// The description and tooltip are derived from Severity through the mappers, so
				// they must be re-raised as well, or the labels would show the old level.
				InvokePropertyChanged(() => Severity);
				InvokePropertyChanged(() => AntispamFilteringLevelDescription);
				InvokePropertyChanged(() => AntispamFilteringLevelToolTipDescription);
			}
		}
		#endregion

		#region MarkProbableSpam property

		public bool MarkProbableSpam
		{
			get { return _subsetsContainer.AntispamGeneralSettings.MarkProbableSpam; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.MarkProbableSpam = value;
				InvokePropertyChanged(() => MarkProbableSpam);
			}
		}

		#endregion

		#region ParseMsoffice property

		public bool ParseMsoffice
		{
			get { return _subsetsContainer.AntispamGeneralSettings.ParseMsoffice; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.ParseMsoffice = value;
				InvokePropertyChanged(() => ParseMsoffice);
			}
		}

		#endregion

		#region ParseRtf property

		public bool ParseRtf
		{
			get { return _subsetsContainer.AntispamGeneralSettings.ParseRtf; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.ParseRtf = value;
				InvokePropertyChanged(() => ParseRtf);
			}
		}

		#endregion

		#region ParsePdf property

		public bool ParsePdf
		{
			get { return _subsetsContainer.AntispamGeneralSettings.ParsePdf; }
			set
			{
				_subsetsContainer.AntispamGeneralSettings.ParsePdf = value;
				InvokePropertyChanged(() => ParsePdf);
			}
		}

		#endregion

		/// <summary>
		/// These list view models get their Model from the container's change handlers, and each
		/// replacement of a list subset rebinds the same view model instance.
		/// </summary>
		public EditableListViewModel<IEmailListItem> WhiteEmailsList { get; set; }
		public EditableListViewModel<IEmailListItem> BlackEmailsList { get; set; }
		public EditableListViewModel<IIpListItem> WhiteIpList { get; set; }
		public EditableListViewModel<IIpListItem> BlackIpList { get; set; }

		/// <summary>
		/// Besides its Model, this list also receives the installed role subset whenever that
		/// subset changes.
		/// </summary>
		public AdObjectsEditableListViewModel WhiteRecipientEmailsList { get; set; }

		#region EnablePostmasterAddressExclusion property

		public bool EnablePostmasterAddressExclusion
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.EnablePostmasterAddressExclusion; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.EnablePostmasterAddressExclusion = value;
				InvokePropertyChanged(() => EnablePostmasterAddressExclusion);
			}
		}

		#endregion

		#region AddXHeaders property

		public bool AddXHeaders
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.AddXHeaders; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.AddXHeaders = value;
				InvokePropertyChanged(() => AddXHeaders);
			}
		}

		#endregion

		#region CheckTrustedConnections property

		public bool CheckTrustedConnections
		{
			// The value passes to IgnoreConnectionTrust unchanged, so true here means that subset
			// flag is true.
			get { return _subsetsContainer.AntispamAdvancedSettings.IgnoreConnectionTrust; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.IgnoreConnectionTrust = value;
				InvokePropertyChanged(() => CheckTrustedConnections);
			}
		}

		#endregion

		#region ConsiderUndisclosedRecipients property

		public bool ConsiderUndisclosedRecipients
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderUndisclosedRecipients; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderUndisclosedRecipients = value;
				InvokePropertyChanged(() => ConsiderUndisclosedRecipients);
			}
		}

		#endregion

		#region ConsiderDigitsInAddresses property

		public bool ConsiderDigitsInAddresses
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderDigitsInAddresses; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderDigitsInAddresses = value;
				InvokePropertyChanged(() => ConsiderDigitsInAddresses);
			}
		}

		#endregion

		#region ConsiderDomainPartAbsenceInAddress property

		public bool ConsiderDomainPartAbsenceInAddress
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderDomainPartAbsenceInAddress; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderDomainPartAbsenceInAddress = value;
				InvokePropertyChanged(() => ConsiderDomainPartAbsenceInAddress);
			}
		}

		#endregion

		#region ConsiderTooLongSubject property

		public bool ConsiderTooLongSubject
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderTooLongSubject; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderTooLongSubject = value;
				InvokePropertyChanged(() => ConsiderTooLongSubject);
			}
		}

		#endregion

		#region ConsiderWhitespacesOrDotsInSubject property

		public bool ConsiderWhitespacesOrDotsInSubject
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderWhitespacesOrDotsInSubject; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderWhitespacesOrDotsInSubject = value;
				InvokePropertyChanged(() => ConsiderWhitespacesOrDotsInSubject);
			}
		}

		#endregion

		#region ConsiderDigitIdOrTimestampInSubject property

		public bool ConsiderDigitIdOrTimestampInSubject
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.ConsiderDigitIdOrTimestampInSubject; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.ConsiderDigitIdOrTimestampInSubject = value;
				InvokePropertyChanged(() => ConsiderDigitIdOrTimestampInSubject);
			}
		}

		#endregion

		#region UseDns property

		public bool UseDns
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseDns; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseDns = value;
				InvokePropertyChanged(() => UseDns);
			}
		}

		#endregion

		/// <summary>
		/// Rebound to the new advanced settings subset in OnModelChanged.
		/// </summary>
		public SubsetRangedIntValueViewModel<IAntispamAdvancedSettings> DnsTimeout { get; set; }

		#region CheckSenderIpInDns property

		public bool CheckSenderIpInDns
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.CheckSenderIpInDns; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.CheckSenderIpInDns = value;
				InvokePropertyChanged(() => CheckSenderIpInDns);
			}
		}

		#endregion

		#region UseSpf property

		public bool UseSpf
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseSpf; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseSpf = value;
				InvokePropertyChanged(() => UseSpf);
			}
		}

		#endregion

		#region UseGsg property

		public bool UseGsg
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseGsg; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseGsg = value;
				InvokePropertyChanged(() => UseGsg);
			}
		}

		#endregion

		#region UseDnsBlacklistDefault property

		public bool UseDnsBlacklistDefault
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseDnsBlacklistDefault; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseDnsBlacklistDefault = value;
				InvokePropertyChanged(() => UseDnsBlacklistDefault);
			}
		}

		#endregion

		#region UseSpamUrlRealtimeBlocklistsDefault property

		public bool UseSpamUrlRealtimeBlocklistsDefault
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseSpamUrlRealtimeBlocklistsDefault; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseSpamUrlRealtimeBlocklistsDefault = value;
				InvokePropertyChanged(() => UseSpamUrlRealtimeBlocklistsDefault);
			}
		}

		#endregion

		#region UseSenderDnsDynamicResolving property

		public bool UseSenderDnsDynamicResolving
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.UseSenderDnsDynamicResolving; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.UseSenderDnsDynamicResolving = value;
				InvokePropertyChanged(() => UseSenderDnsDynamicResolving);
			}
		}

		#endregion

		#region TreatChineseAsSpam property

		public bool TreatChineseAsSpam
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.TreatChineseAsSpam; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.TreatChineseAsSpam = value;
				InvokePropertyChanged(() => TreatChineseAsSpam);
			}
		}

		#endregion

		#region TreatKoreanAsSpam property

		public bool TreatKoreanAsSpam
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.TreatKoreanAsSpam; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.TreatKoreanAsSpam = value;
				InvokePropertyChanged(() => TreatKoreanAsSpam);
			}
		}

		#endregion

		#region TreatThaiAsSpam property

		public bool TreatThaiAsSpam
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.TreatThaiAsSpam; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.TreatThaiAsSpam = value;
				InvokePropertyChanged(() => TreatThaiAsSpam);
			}
		}

		#endregion

		#region TreatJapaneseAsSpam property

		public bool TreatJapaneseAsSpam
		{
			get { return _subsetsContainer.AntispamAdvancedSettings.TreatJapaneseAsSpam; }
			set
			{
				_subsetsContainer.AntispamAdvancedSettings.TreatJapaneseAsSpam = value;
				InvokePropertyChanged(() => TreatJapaneseAsSpam);
			}
		}

		#endregion

		/// <summary>
		/// Reads and writes the Enabled flag of the list's current Model, so CustomDNSBLList and
		/// its Model must be assigned before this is bound.
		/// </summary>
		public bool IsCustomDNSBLListEnabled
		{
			get { return CustomDNSBLList.Model.Enabled; }
			set
			{
				CustomDNSBLList.Model.Enabled = value;
				InvokePropertyChanged(() => IsCustomDNSBLListEnabled);
			}
		}

		public EditableListViewModel<IDnsListItem> CustomDNSBLList { get; set; }
		
		/// <summary>
		/// Works the same way as IsCustomDNSBLListEnabled, but on the custom URL blocklist model.
		/// </summary>
		public bool IsCustomSURBLListEnabled
		{
			get { return CustomSURBLList.Model.Enabled; }
			set
			{
				CustomSURBLList.Model.Enabled = value;
				InvokePropertyChanged(() => IsCustomSURBLListEnabled);
			}
		}

		public EditableListViewModel<IDnsListItem> CustomSURBLList { get; set; }

		/// <summary>
		/// Both performance values share one subset, and OnPerformanceChanged rebinds the two of
		/// them together.
		/// </summary>
		public SubsetRangedIntValueViewModel<IAntispamPerformanceSettings> MaxScanTime { get; set; }
		public SubsetRangedIntValueViewModel<IAntispamPerformanceSettings> MaxScanSize { get; set; }

		#region UseProxyForCytazoAndMoebius property

		/// <summary>
		/// A single proxy flag in the CYTAZO connection settings covers both services named here.
		/// </summary>
		public bool UseProxyForCytazoAndMoebius
		{
			get { return _subsetsContainer.CytazoConnectionSettings.UseProxy; }
			set
			{
				// The flag is written and announced before the proxy check. When the check throws,
				// the subset already holds true and the view has been notified.
				_subsetsContainer.CytazoConnectionSettings.UseProxy = value;
				InvokePropertyChanged(() => UseProxyForCytazoAndMoebius);
				// Only enabling the proxy is validated. Turning it off is always accepted.
				if (value)
				{
					EnsureProxyForCytazoAndMoebiusIsUsable();	
				}
			}
		}

		#endregion

		#region UseMoebius property

		public bool UseMoebius
		{
			get { return _subsetsContainer.MoebiusSettings.IsMoebiusEnabled; }
			set
			{
				_subsetsContainer.MoebiusSettings.IsMoebiusEnabled = value;
				InvokePropertyChanged(() => UseMoebius);
			}
		}

		#endregion

		/// <summary>
		/// Each list handler swaps the list view model's Model for the newly loaded subset and then
		/// refreshes all bindings, since other properties may read the same container.
		/// </summary>
		void SubscribeToSubsetChanges()
		{
			// Replacing the advanced settings also requires rebinding DnsTimeout, which
			// OnModelChanged does before the refresh.
			_subsetsContainer.AntispamAdvancedSettingsChanged += OnModelChanged;
			// General settings only back simple pass-through properties, so a refresh is enough
			// and no rebinding is needed.
			_subsetsContainer.AntispamGeneralSettingsChanged += OnPropertiesChanged;
			_subsetsContainer.AntispamEmailWhitelistSettingsChanged += () =>
				{
					WhiteEmailsList.Model = _subsetsContainer.AntispamEmailWhitelistSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamEmailBlacklistSettingsChanged += () =>
				{
					BlackEmailsList.Model = _subsetsContainer.AntispamEmailBlacklistSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamIpWhitelistSettingsChanged += () =>
				{
					WhiteIpList.Model = _subsetsContainer.AntispamIpWhitelistSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamIpBlacklistSettingsChanged += () =>
				{
					BlackIpList.Model = _subsetsContainer.AntispamIpBlacklistSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamEmailExclusionListSettingsChanged += () =>
				{
					WhiteRecipientEmailsList.Model = _subsetsContainer.AntispamEmailExclusionListSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamDnsBlacklistSettingsChanged += () =>
				{
					CustomDNSBLList.Model = _subsetsContainer.AntispamDnsBlacklistSettings;
					OnPropertiesChanged();
				};
			_subsetsContainer.AntispamSpamUrlRealtimeBlocklistSettingsChanged += () =>
				{
					CustomSURBLList.Model = _subsetsContainer.AntispamSpamUrlRealtimeBlocklistSettings;
					OnPropertiesChanged();
				};
			// The role subset goes only to the recipient exclusion list, yet all bindings are
			// refreshed anyway.
			_subsetsContainer.InstalledRoleSubsetChanged += () =>
				{
					WhiteRecipientEmailsList.InstalledRoleSubset = _subsetsContainer.InstalledRoleSubset;
					OnPropertiesChanged();
				};
			// Action settings rebuild the rule collection, and performance settings rebind the two
			// ranged values, so both have their own handlers.
			_subsetsContainer.ActionSettingsChanged += OnActionListLoaded;
			_subsetsContainer.AntispamPerformanceSettingsChanged += OnPerformanceChanged;
			// The CYTAZO and Moebius subsets each back a single property, so only that property is
			// re-raised instead of every property.
			_subsetsContainer.CytazoConnectionSettingsChanged += () => InvokePropertyChanged(() => UseProxyForCytazoAndMoebius);
			_subsetsContainer.MoebiusSettingsSettingsChanged += () => InvokePropertyChanged(() => UseMoebius);
		}

		/// <summary>
		/// Handles replacement of the advanced settings subset. The order matters: DnsTimeout must
		/// point at the new subset before the refresh, or it would read the stale object.
		/// </summary>
		void OnModelChanged()
		{
			DnsTimeout.UpdatePropertySource(_subsetsContainer.AntispamAdvancedSettings);

			OnPropertiesChanged();
		}

		/// <summary>
		/// Rebuilds the rule list from the current action settings whenever that subset is
		/// replaced.
		/// </summary>
		void OnActionListLoaded()
		{
			// Four adapters share one ActionSettings model, and each selector picks one category:
			// Spam, ProbableSpam, Formal and Blacklisted. The list order is the order in which the
			// rules appear in Rules.
			_rules = new List<AntispamRuleAdapter>
			         	{
			         		new AntispamRuleAdapter(settings => settings.Spam, _resourceProvider)
			         			{
			         				Model = _subsetsContainer.ActionSettings
			         			},
			         		new AntispamRuleAdapter(settings => settings.ProbableSpam, _resourceProvider)
			         			{
			         				Model = _subsetsContainer.ActionSettings
			         			},
			         		new AntispamRuleAdapter(settings => settings.Formal, _resourceProvider)
			         			{
			         				Model = _subsetsContainer.ActionSettings
			         			},
			         		new AntispamRuleAdapter(settings => settings.Blacklisted, _resourceProvider)
			         			{
			         				Model = _subsetsContainer.ActionSettings
			         			}
			         	};
			// Wraps each adapter in its own view model. A new collection instance replaces the old
			// one, so existing bindings only see it through the notification below.
			Rules = new ObservableCollection<AntispamRuleViewModel>(_rules.Select(rule => 
				new AntispamRuleViewModel(_resourceProvider){ Rule = rule}));

			// Needed because Rules was replaced rather than modified, and an ObservableCollection
			// only reports changes to its own items.
			InvokePropertyChanged(() => Rules);
		}

		/// <summary>
		/// Handles replacement of the performance settings subset by pointing both ranged values at
		/// the new object before refreshing.
		/// </summary>
		void OnPerformanceChanged()
		{
			// The temporary array just lets the same rebinding call run once for MaxScanTime and
			// once for MaxScanSize.
			foreach (var subsetRangedIntValueViewModel in new []
			                                              	{
			                                              		MaxScanTime,
			                                              		MaxScanSize
			                                              	})
			{
				subsetRangedIntValueViewModel.UpdatePropertySource(_subsetsContainer.AntispamPerformanceSettings);
			}

			OnPropertiesChanged();
		}

		/// <summary>
		/// Defines one label for each of the four FiltrationSeverity levels, from Minimum
		/// (FilteringLevel0) to Maximum (FilteringLevel3).
		/// </summary>
		void InitializeSeverityDescriptionProvider()
		{
			_severityDescriptionProvider = new OneToOneMapper<int, string>()
				.DefineMapping((int)FiltrationSeverity.Minimum, ResourcesStringsResourceProviderHelper.GetString_Antispam_FilteringLevel0(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.Standard, ResourcesStringsResourceProviderHelper.GetString_Antispam_FilteringLevel1(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.High, ResourcesStringsResourceProviderHelper.GetString_Antispam_FilteringLevel2(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.Maximum, ResourcesStringsResourceProviderHelper.GetString_Antispam_FilteringLevel3(_resourceProvider));
		}

		/// <summary>
		/// Same four levels as the description mapper, but with the tooltip resource strings.
		/// </summary>
		void InitializeSeverityToolTipDescriptionProvider()
		{
			_severityToolTipDescriptionProvider = new OneToOneMapper<int, string>()
				.DefineMapping((int)FiltrationSeverity.Minimum, ResourcesStringsResourceProviderHelper.GetString_Antispam_ToolTipFilteringLevel0(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.Standard, ResourcesStringsResourceProviderHelper.GetString_Antispam_ToolTipFilteringLevel1(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.High, ResourcesStringsResourceProviderHelper.GetString_Antispam_ToolTipFilteringLevel2(_resourceProvider))
				.DefineMapping((int)FiltrationSeverity.Maximum, ResourcesStringsResourceProviderHelper.GetString_Antispam_ToolTipFilteringLevel3(_resourceProvider));
		}

		/// <summary>
		/// Throws when the proxy address in the shared proxy settings is null or empty, so enabling
		/// the proxy needs a server name or IP to be configured first.
		/// </summary>
		void EnsureProxyForCytazoAndMoebiusIsUsable()
		{
			if (string.IsNullOrEmpty(_subsetsContainer.ProxySettings.ProxyAddress))
			{
				// The validation results passed here are empty. Only the localized message
				// describes the failure.
				throw new ValidationException(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults(), 
					ResourcesStringsResourceProviderHelper.GetString_Antispam_EnablingProxyRequiresServerNameOrIp(_resourceProvider));
			}
		}
	}
}
