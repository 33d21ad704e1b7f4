using System;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.UpdateNotifications;

namespace Exchange.Scanning.Antispam.Moebius
{
    /// <summary>
    /// An object that switches the Moebius component into an appropriate state.
    /// The object does presence checking of Moebius, so it is safe to use it to restart the component.
    /// </summary>
    public class MoebiusSwitcher : IMoebiusRestarter
    {
        /// <summary>
        /// Every restart and every settings change drives this controller; it is fixed at
        /// construction and never replaced.
        /// </summary>
        private readonly IMoebiusController _moebiusController;
        private readonly IPelnelixProxySettingsApplier _pelnelixProxySettingsApplier;
        /// <summary>
        /// Both settings start as null, and the component stays stopped until both are assigned.
        /// </summary>
        private IMoebiusSettings _moebiusSettings;
        private IAntispamGeneralSettings _antispamGeneralSettings;

        /// <exception cref="ArgumentNullException">
        ///     <paramref name="moebiusController" /> is <see langword="null" />.-or-
        ///     <paramref name="subsetUpdatedEventSource" /> is <see langword="null" />.-or-<paramref name="pelnelixProxySettingsApplier"/> is <see langword="null" />
        /// </exception>
        public MoebiusSwitcher(IMoebiusController moebiusController, ISubsetUpdatedEventSource subsetUpdatedEventSource, IPelnelixProxySettingsApplier pelnelixProxySettingsApplier)
        {
            // All three are checked before any subscription, so a null argument leaves no handler
            // registered.
            AdvancedGuard.CheckValuesNotNull(moebiusController, subsetUpdatedEventSource, pelnelixProxySettingsApplier);
            _moebiusController = moebiusController;
            _pelnelixProxySettingsApplier = pelnelixProxySettingsApplier;
            // A change to proxy, proxy authentication or reputation connection settings causes a
            // full restart.
            subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent<IProxySettings>(RestartMoebius);
            subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent<IProxyAuthenticationSettings>(RestartMoebius);
            subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent<ICytazoConnectionSettings>(RestartMoebius);
        }

        /// <summary>
        /// Gets or sets moebius settings.
        /// </summary>
        public IMoebiusSettings MoebiusSettings
        {
            get { return _moebiusSettings; }
            set
            {
                // Assigning a value, even the same one, re-evaluates the state at once and may
                // start or stop the component.
                _moebiusSettings = value;
                CheckMoebiusStatus();
            }
        }

        /// <summary>
        /// Gets or sets antispam general settings.
        /// </summary>
        public IAntispamGeneralSettings AntispamGeneralSettings
        {
            get { return _antispamGeneralSettings; }
            set
            {
                _antispamGeneralSettings = value;
                CheckMoebiusStatus();
            }
        }

        /// <summary>
        /// Restarts the controlled Moebius component.
        /// The method does presence checking of Moebius, so it is safe to use it
        /// to restart the component.
        /// </summary>
        public void RestartMoebius()
        {
            // Proxy settings are pushed to the engine before the stop and start, so the restarted
            // component picks them up.
            _pelnelixProxySettingsApplier.UpdatePelnelixProxySettings();
            // An unconditional stop comes first; Start alone would leave a running component on
            // its old proxy settings.
            _moebiusController.Stop();
            CheckMoebiusStatus();
        }

        private void CheckMoebiusStatus()
        {
            // Start only when both settings are present and both flags are true; a missing
            // settings object counts as disabled.
            var needToStart = MoebiusSettings != null && AntispamGeneralSettings != null && 
                              MoebiusSettings.IsMoebiusEnabled && AntispamGeneralSettings.ProtectionEnabled;
            if (needToStart)
            {
                _moebiusController.Start();
            }
            else
            {
                _moebiusController.Stop();
            }
        }
    }
}
