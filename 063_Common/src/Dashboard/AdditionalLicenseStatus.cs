using Enterprise.Common.Localizing;

namespace Common.Dashboard
{
    public enum AdditionalLicenseStatus
    {
        [LocalizationId("Dashboard_AdditionalLicenceInstalled")]
        Used,
        [LocalizationId("Dashboard_AdditionalLicenceNotInstalled")]
        NotUsed,

        // The name the console's dashboard (039) uses for no additional licence.
        [LocalizationId("Dashboard_AdditionalLicenceNotInstalled")]
        None = NotUsed,
    }
}
