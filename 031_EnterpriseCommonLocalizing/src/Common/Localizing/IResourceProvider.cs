namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Gives resources (strings, images, icons) by their names.
    /// </summary>
    public interface IResourceProvider
    {
        /// <summary>
        /// Returns the resource stored under the name; a name the provider does not hold throws.
        /// </summary>
        object GetResource(string resourceName);

        /// <summary>
        /// Tells whether the provider holds a resource under the name.
        /// </summary>
        bool HasResource(string resourceName);
    }
}
