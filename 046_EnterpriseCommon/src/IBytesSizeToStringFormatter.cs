namespace Enterprise.Common
{
    /// <summary>
    ///     Formats a size in bytes as a string.
    /// </summary>
    public interface IBytesSizeToStringFormatter
    {
        /// <summary>
        /// size is a count in bytes.
        /// </summary>
        string ToString(long size);
    }
}
