/*
 * Pushes proxy configuration to the Pelnelix service locator and keeps it current. The constructor
 * applies the settings once, then subscribes the same update method to change events for four
 * configuration subsets. Each update loads three subsets fresh from the configuration manager and
 * combines them into one ProxySettings. The use-proxy flag comes from the Cytazo connection
 * settings. Address, port, authentication flag and local bypass come from the proxy settings.
 * Login and password come from the authentication settings.
 */
using Configuration.SecurityForExchange.Antispam;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Pelnelix.Interfaces;
using Exchange.NativeComponents.ServiceLocator.Interfaces;

namespace Exchange.Scanning.Antispam
{
    public class PelnelixProxySettingsApplier : IPelnelixProxySettingsApplier
    {
        private readonly IRenviliaPelnelixServiceLocator _renviliaPelnelixServiceLocator;
        private readonly IConfigurationManager _configurationManager;

        public PelnelixProxySettingsApplier(IRenviliaPelnelixServiceLocator renviliaPelnelixServiceLocator, IConfigurationManager configurationManager,
            ISubsetUpdatedEventSource subsetUpdatedEventSource)
        {
            AdvancedGuard.CheckValuesNotNull(renviliaPelnelixServiceLocator, configurationManager, subsetUpdatedEventSource);

            _renviliaPelnelixServiceLocator = renviliaPelnelixServiceLocator;
            _configurationManager = configurationManager;
            // Runs after both fields are assigned, because the method reads them. It also runs
            // before subscribing, so the locator has settings even if no change event ever fires.
            UpdatePelnelixProxySettings();
            
            // IAntispamAdvancedSettings is watched even though the update does not load it; a
            // change to it still triggers a full reapply.
            var monitoredSubsets = new[]
                {
                    typeof(IAntispamAdvancedSettings),
                    typeof(IProxySettings),
                    typeof(IProxyAuthenticationSettings),
                    typeof(ICytazoConnectionSettings),
                };

            foreach (var subsetType in monitoredSubsets)
            {
                subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent(subsetType, UpdatePelnelixProxySettings);
            }
        }

        public void UpdatePelnelixProxySettings()
        {
            // Loaded on every call rather than cached, so each event applies the values current at
            // that moment.
            var cytazoConnectionSettings = _configurationManager.Load<ICytazoConnectionSettings>();
            var proxySettings = _configurationManager.Load<IProxySettings>();
            var proxyAuthSettings = _configurationManager.Load<IProxyAuthenticationSettings>();

            // The use-proxy flag comes from the Cytazo connection settings, not from
            // IProxySettings.
            _renviliaPelnelixServiceLocator.SetProxySettings(new ProxySettings(
                                                       cytazoConnectionSettings.UseProxy, 
                                                       proxySettings.ProxyAddress,
                                                       proxySettings.ProxyPort, 
                                                       proxySettings.UseProxyAuthentification, 
                                                       proxySettings.BypassProxyForLocalAdresses,
                                                       proxyAuthSettings.Login,
                                                       proxyAuthSettings.Password));
        }
    }
}
