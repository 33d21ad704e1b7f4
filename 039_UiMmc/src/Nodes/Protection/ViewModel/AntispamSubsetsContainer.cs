/*
 * Groups the antispam configuration subsets that a management view model uses into one object,
 * whose properties are handed to a persistence configurator. The constructor registers each
 * property by a lambda. For most properties it also passes a callback that raises the matching
 * change event. The class itself never assigns the properties, and raises the events only inside
 * those callbacks. Deployment information, database compiler settings and proxy settings are
 * registered with no callback and have no event, so subscribers get no notice when they change.
 */
using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Miscellaneous;
using System;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class AntispamSubsetsContainer
    {
        /// <summary>
        /// Requires a non-null configurator. Registration happens only here, so a new property must
        /// be added to this chain as well as declared below.
        /// </summary>
        public AntispamSubsetsContainer(IPersistenceManagerConfigurator persistenceManagerConfigurator)
        {
            // Runs before the chain, so no registration is attempted with a null configurator.
            AdvancedGuard.CheckValuesNotNull(new {persistenceManagerConfigurator});
            // Initialize(this) must come first because every AddPersistedProperty call chains off
            // its result. Each callback lambda invokes the event field directly, which C# allows
            // only inside the declaring class.
            persistenceManagerConfigurator
                .Initialize(this)
                .AddPersistedProperty(() => DeploymentInformation)
                .AddPersistedProperty(() => AntispamAdvancedSettings, () => AntispamAdvancedSettingsChanged())
                .AddPersistedProperty(() => AntispamGeneralSettings, () => AntispamGeneralSettingsChanged())
                .AddPersistedProperty(() => AntispamEmailWhitelistSettings, () => AntispamEmailWhitelistSettingsChanged())
                .AddPersistedProperty(() => AntispamEmailBlacklistSettings, () => AntispamEmailBlacklistSettingsChanged())
                .AddPersistedProperty(() => AntispamIpWhitelistSettings, () => AntispamIpWhitelistSettingsChanged())
                .AddPersistedProperty(() => AntispamIpBlacklistSettings, () => AntispamIpBlacklistSettingsChanged())
                .AddPersistedProperty(() => AntispamEmailExclusionListSettings, () => AntispamEmailExclusionListSettingsChanged())
                .AddPersistedProperty(() => ActionSettings, () => ActionSettingsChanged())
                .AddPersistedProperty(() => AntispamDnsBlacklistSettings, () => AntispamDnsBlacklistSettingsChanged())
                .AddPersistedProperty(() => AntispamSpamUrlRealtimeBlocklistSettings, () => AntispamSpamUrlRealtimeBlocklistSettingsChanged())
                .AddPersistedProperty(() => AntispamPerformanceSettings, () => AntispamPerformanceSettingsChanged())
                .AddPersistedProperty(() => AntispamDatabaseCompilerSettings)
                .AddPersistedProperty(() => MoebiusSettings, () => MoebiusSettingsSettingsChanged())
                .AddPersistedProperty(() => CytazoConnectionSettings, () => CytazoConnectionSettingsChanged())
                .AddPersistedProperty(() => CytazoAgreement, () => CytazoAgreementChanged())
                .AddPersistedProperty(() => InstalledRoleSubset, () => InstalledRoleSubsetChanged())
                .AddPersistedProperty(() => ProxySettings);
        }

        /// <summary>
        /// Registered without a callback, so replacing this value raises no event from this class.
        /// </summary>
        public IDeploymentInformation DeploymentInformation { get; set; }

        public IAntispamAdvancedSettings AntispamAdvancedSettings { get; set; }
        /// <summary>
        /// Each event starts with a no-op handler, so the constructor's callbacks can invoke it
        /// without a null check even before any view has subscribed.
        /// </summary>
        public event Action AntispamAdvancedSettingsChanged = Actions.DoNothing;

        public IAntispamGeneralSettings AntispamGeneralSettings { get; set; }
        public event Action AntispamGeneralSettingsChanged = Actions.DoNothing;

        public IAntispamEmailWhitelistSettings AntispamEmailWhitelistSettings { get; set; }
        public event Action AntispamEmailWhitelistSettingsChanged = Actions.DoNothing;

        public IAntispamEmailBlacklistSettings AntispamEmailBlacklistSettings { get; set; }
        public event Action AntispamEmailBlacklistSettingsChanged = Actions.DoNothing;

        public IAntispamIpWhitelistSettings AntispamIpWhitelistSettings { get; set; }
        public event Action AntispamIpWhitelistSettingsChanged = Actions.DoNothing;

        public IAntispamIpBlacklistSettings AntispamIpBlacklistSettings { get; set; }
        public event Action AntispamIpBlacklistSettingsChanged = Actions.DoNothing;

        /// <summary>
        /// Typed as the user scan exclusions interface although it is named as an email exclusion
        /// list. Its event and registration follow the property name.
        /// </summary>
        public IAntispamUserScanExclusions3 AntispamEmailExclusionListSettings { get; set; }
        public event Action AntispamEmailExclusionListSettingsChanged = Actions.DoNothing;

        public IAntispamActionSettings ActionSettings { get; set; }
        public event Action ActionSettingsChanged = Actions.DoNothing;

        public IAntispamDnsBlacklistSettings AntispamDnsBlacklistSettings { get; set; }
        public event Action AntispamDnsBlacklistSettingsChanged = Actions.DoNothing;

        public IAntispamSpamUrlRealtimeBlocklistSettings AntispamSpamUrlRealtimeBlocklistSettings { get; set; }
        public event Action AntispamSpamUrlRealtimeBlocklistSettingsChanged = Actions.DoNothing;

        public IAntispamPerformanceSettings AntispamPerformanceSettings { get; set; }
        public event Action AntispamPerformanceSettingsChanged = Actions.DoNothing;

        /// <summary>
        /// Like deployment information, registered with no change callback and has no matching
        /// event.
        /// </summary>
        public IAntispamDatabaseCompilerSettings AntispamDatabaseCompilerSettings { get; set; }

        public IMoebiusSettings MoebiusSettings { get; set; }
        /// <summary>
        /// The doubled word in this event name is the one the constructor's callback invokes, so
        /// renaming it means changing both places.
        /// </summary>
        public event Action MoebiusSettingsSettingsChanged = Actions.DoNothing;

        public ICytazoConnectionSettings CytazoConnectionSettings { get; set; }
        public event Action CytazoConnectionSettingsChanged = Actions.DoNothing;

        public ICytazoAgreement CytazoAgreement { get; set; }
        public event Action CytazoAgreementChanged = Actions.DoNothing;

        public IInstalledRoleSubset InstalledRoleSubset { get; set; }
        public event Action InstalledRoleSubsetChanged = Actions.DoNothing;

        /// <summary>
        /// Last entry in the registration chain. Like the other two properties without callbacks,
        /// it has no change event.
        /// </summary>
        public IProxySettings ProxySettings { get; set; }
    }
}
