/*
 * Holds the constant 1, which is the default of IVsapiVersionSettings.Version.
 */
namespace Enterprise.Configuration.Subsets.Antivirus
{
    public static class DefaultVsapiVersion
    {
        public const uint Value = 1;
    }
}
