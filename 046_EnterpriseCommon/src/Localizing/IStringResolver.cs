namespace Enterprise.Common.Localizing
{
    /// <summary>
    ///     Interface for string resolver.
    /// </summary>
    public interface IStringResolver
    {
        /// <summary>
        ///     Resolves resource string with specified ID.
        /// </summary>
        /// <returns>Resolved string.</returns>
        string Resolve(string id);
    }
}
