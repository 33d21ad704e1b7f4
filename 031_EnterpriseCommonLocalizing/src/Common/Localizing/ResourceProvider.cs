namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Holds the process-wide resource provider, set once the culture of the program is known.
    /// </summary>
    public static class ResourceProvider
    {
        public static IResourceProvider Default { get; set; }
    }
}
