namespace Configuration.SecurityForExchange
{
    using Enterprise.Configuration;

    /// <summary>
    /// Contains product version.
    /// </summary>
    /// <remarks>
    /// Except Ui versions for this subset must correspond with product versions.
    /// </remarks>
    public interface IProductVersionSubset
    {
        /// <summary>
        /// Gets/Sets product version.
        /// </summary>
        [DefaultPropertyValue("0.0.0.0")]
        string ProductVersion { get; set; }
    }
}
