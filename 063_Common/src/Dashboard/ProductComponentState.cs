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
    }
}
