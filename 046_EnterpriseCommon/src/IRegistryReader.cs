namespace Enterprise.Common
{
    /// <summary>
    ///     Provides access to registry.
    /// </summary>
    /// <remarks>
    ///     Normally registry path has the following form: "HKEY_LOCAL_MACHINE\\Software\\Product".
    ///     In general it depends on concrete implementation.
    /// </remarks>
    public interface IRegistryReader
    {
        /// <summary>
        ///     Try to get value from registry.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="valueName">Value name.</param>
        /// <param name="value"> When this method returns, contains the value of the specified name/value pair, 
        /// if the keyPath/valueName pair is found; otherwise, null. 
        /// This parameter is passed uninitialized.</param>
        /// <returns><c>true</c> if value was retrieved(not equal null), otherwise <c>false</c>.</returns>
        bool TryReadValue(string keyPath, string valueName, out object value);
    }
}
