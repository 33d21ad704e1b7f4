namespace Enterprise.Common
{
    using System.Linq;

    /// <summary>
    /// Provides useful extension methods for string type from general string calculation logic.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Indicates whether specified string is <code>null</code>, empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="value">The string to test.</param>
        /// <returns><code>True</code> if the <paramref name="value"/> parameter is null or <see cref="string.Empty"/>, 
        /// or if <paramref name="value"/> consists exclusively of white-space characters.</returns>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            // Trim removes the same Unicode white-space characters that string.IsNullOrWhiteSpace
            // tests. Any on the trimmed result is true only when non-white characters remain.
            return string.IsNullOrEmpty(value) || !value.Trim().Any();
        }
    }
}
