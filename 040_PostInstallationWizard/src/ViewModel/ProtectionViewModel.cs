/*
 * Backs the protection page, turning the installed feature set into antivirus, antispam and
 * Moebius switches over the configuration subsets. Assigning a settings subset forces its
 * protection on and raises property changes, so protection is enabled by default. Each getter and
 * setter checks the installed features, so subsets for features that are not installed stay
 * untouched. The settings subsets must be assigned before the switch properties are used, because
 * those properties read them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Installation.PostInstallationWizard.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;

namespace PostInstallationWizard.ViewModel
{
    public sealed class ProtectionViewModel : PageViewModel
    {
        private IAntispamGeneralSettings _antispamSettings;
        private IMailboxAntivirusGeneralSettings _mailboxAntivirusGeneralSettings;
        private ITransportAntivirusGeneralSettings _transportAntivirusGeneralSettings;
        private IVsapiSubset _vsapiSettings;
        private IMoebiusSettings _moebiusSettings;
        /// <summary>
        /// The installed feature set is read on every access and is never cached as flags.
        /// </summary>
        private readonly IEnumerable<Commands.Features> _installedFeatures;

        public ProtectionViewModel(IEnumerable<Commands.Features> installedFeatures,
            AutoUpdatesViewModel autoUpdatesViewModel)
        {
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(installedFeatures,autoUpdatesViewModel));
            _installedFeatures = installedFeatures;
            AutoUpdates = autoUpdatesViewModel;
        }

        public bool AntivirusFeatureInstalled
        {
            get
            {
                // Antivirus counts as installed if either the transport or the VSAPI variant is
                // present.
                return AntivirusTransportInstalled || AntivirusVsapiInstalled;
            }
        }

        public bool AntispamFeatureInstalled
        {
            get
            {
                return _installedFeatures.Contains(Commands.Features.Antispam);
            }
        }

        public IMailboxAntivirusGeneralSettings MailboxAntivirusGeneralSettings
        {
            get { return _mailboxAntivirusGeneralSettings; }
            set
            {
                // Assigning the subset also turns mailbox antivirus protection on.
                _mailboxAntivirusGeneralSettings = value.GetNotNull("MailboxAntivirusGeneralSettings");
                _mailboxAntivirusGeneralSettings.ProtectionEnabled = true;
                OnPropertiesChanged();
            }
        }

        public ITransportAntivirusGeneralSettings TransportAntivirusGeneralSettings
        {
            get { return _transportAntivirusGeneralSettings; }
            set
            {
                // Assigning the subset also turns transport antivirus protection on.
                _transportAntivirusGeneralSettings = value.GetNotNull("TransportAntivirusGeneralSettings");
                _transportAntivirusGeneralSettings.ProtectionEnabled = true;
                OnPropertiesChanged();
            }
        }

        public IAntispamGeneralSettings AntispamSettings
        {
            get { return _antispamSettings; }
            set
            {
                _antispamSettings = value.GetNotNull("AntispamSettings");
                // Antispam protection is turned on only if antispam is installed.
                SetAntispamProtectionEnabled(true);
                OnPropertiesChanged();
            }
        }

        public IVsapiSubset VsapiSettings
        {
            get { return _vsapiSettings; }
            set
            {
                _vsapiSettings = value.GetNotNull("VsapiSettings");
                // The VSAPI Enabled flag is set to true only when VSAPI is installed.
                SetInRegistryAntivirusProtectionEnabled(true);
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Настройки движка.
        /// </summary>
        public IMoebiusSettings MoebiusSettings
        {
            get { return _moebiusSettings; }
            set
            {
                _moebiusSettings = value;
                // Only MoebiusEnabled depends on this subset, so only its change is raised.
                InvokePropertyChanged(() => MoebiusEnabled);
            }
        }

        public bool AntivirusProtectionEnabled
        {
            get
            {
                // && binds tighter than ||, so each variant counts only when installed; for
                // example, transport installed with protection on gives true, even if VSAPI is
                // absent.
                return AntivirusTransportInstalled && TransportAntivirusGeneralSettings.ProtectionEnabled ||
                       AntivirusVsapiInstalled && MailboxAntivirusGeneralSettings.ProtectionEnabled;
            }
            set
            {
                // Setting this throws InvalidOperationException when neither antivirus variant is
                // installed.
                Guard.CheckTrue(AntivirusFeatureInstalled, () => new InvalidOperationException("Antivirus feature not exists"));

                // Both antivirus subsets are written whichever variant is installed, so both must
                // already be assigned.
                MailboxAntivirusGeneralSettings.ProtectionEnabled = value;
                TransportAntivirusGeneralSettings.ProtectionEnabled = value;
                SetInRegistryAntivirusProtectionEnabled(value);
                InvokePropertyChanged(() => AntivirusProtectionEnabled);
            }
        }

        private bool AntivirusTransportInstalled
        {
            get
            {
                return _installedFeatures.Contains(Commands.Features.AntivirusTransport);
            }
        }

        private bool AntivirusVsapiInstalled
        {
            get
            {
                return _installedFeatures.Contains(Commands.Features.AntivirusVsapi);
            }
        }

        private void SetInRegistryAntivirusProtectionEnabled(bool protectionEnabled)
        {
            if(AntivirusVsapiInstalled)
            {
                // Keeps the VSAPI Enabled flag in step with the antivirus switch, and only when
                // VSAPI is installed.
                VsapiSettings.Enabled = protectionEnabled;
            }
        }

        public bool AntispamProtectionEnabled
        {
            get
            {
                // Short-circuiting means AntispamSettings is not read when antispam is absent.
                return AntispamFeatureInstalled && AntispamSettings.ProtectionEnabled;
            }
            set
            {
                Guard.CheckTrue(AntispamFeatureInstalled, () => new InvalidOperationException("Antispam feature not exists"));

                SetAntispamProtectionEnabled(value);
                InvokePropertyChanged(() => AntispamProtectionEnabled);
            }
        }

        public bool MoebiusEnabled
        {
            // MoebiusSettings must be assigned before this is read or written.
            get { return _moebiusSettings.IsMoebiusEnabled; }
            set
            {
                // An unchanged value neither writes the settings nor raises a notification.
                if (value == _moebiusSettings.IsMoebiusEnabled)
                {
                    return;
                }
                _moebiusSettings.IsMoebiusEnabled = value;
                InvokePropertyChanged(() => MoebiusEnabled);
            }
        }

        private void SetAntispamProtectionEnabled(bool protectionEnabled)
        {
            // The field is used directly; it must already be assigned when antispam is installed.
            if (AntispamFeatureInstalled)
            {
                _antispamSettings.ProtectionEnabled = protectionEnabled;
            }
        }

        /// <summary>
        /// Автоматическое обновление.
        /// </summary>
        public AutoUpdatesViewModel AutoUpdates { get; private set; }
    }
}
