using Enterprise.Common.Localizing;

namespace Common.Dashboard
{
    public enum ProductComponentState
    {
        [LocalizationId("Dashboard_ProductComponentStateImpossibleToInstall")]
        NotInstallable,
        [LocalizationId("Dashboard_ProductComponentStateNotInstalled")]
        NotInstalled,
        [LocalizationId("Dashboard_ProductComponentStateTurnedOff")]
        InstalledAndTurnedOff,
        [LocalizationId("Dashboard_ProductComponentStateRunning")]
        InstalledAndTurnedOn,

        // The names the console's dashboard (039) uses, joined here: a component that cannot be
        // installed on this server is unavailable (not supported) here; a running one is enabled.
        [LocalizationId("Dashboard_ProductComponentStateImpossibleToInstall")]
        Unavailable = NotInstallable,
        [LocalizationId("Dashboard_ProductComponentStateImpossibleToInstall")]
        NotSupported = NotInstallable,
        [LocalizationId("Dashboard_ProductComponentStateRunning")]
        Enabled = InstalledAndTurnedOn,
    }
}
