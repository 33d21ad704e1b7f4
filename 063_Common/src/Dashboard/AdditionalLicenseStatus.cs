using Enterprise.Common.Localizing;

namespace Common.Dashboard
{
    public enum AdditionalLicenseStatus
    {
        [LocalizationId("Dashboard_AdditionalLicenceInstalled")]
        Used,
        [LocalizationId("Dashboard_AdditionalLicenceNotInstalled")]
        NotUsed,
    }
}
