namespace Common
{
    /// <summary>
    /// Ids of the product's features, as the deployment information lists its installed components
    /// (IComponentInformation.ComponentId).
    /// </summary>
    public static class FeatureId
    {
        public const string Antivirus = "Antivirus";
        public const string AntivirusVsapi = "AntivirusVsapi";
        public const string AntivirusTransport = "AntivirusTransport";
        public const string Antispam = "Antispam";
    }
}
