using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Patterns;

namespace Enterprise.Common
{
    /// <summary>
    /// Provides access to object instance.
    /// </summary>
    /// <typeparam name="T">The object type.</typeparam>
    /// <remarks>
    ///     Shouldn't be thread-safe necessarily.
    /// </remarks>
    public interface IObjectProvider<T>
    {
        /// <summary>
        /// Returns object instance.
        /// </summary>
        /// <returns>Object instance.</returns>
        T GetObject ();
    }
}
