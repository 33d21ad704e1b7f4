using System.Diagnostics.CodeAnalysis;

namespace Enterprise.Ui.Mmc
{
    /// <summary>
    /// Holds values shared across the add-in that the console itself places constraints on.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// On custom data only an empty byte array (a single zero byte) can be returned.
        /// A byte array with a length of 0 causes a very unclear error message in the MMC itself.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public static readonly byte[] EmptyCustomData = new byte[] { 0 };
    }
}
