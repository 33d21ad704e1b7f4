namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Contains logic of converting a structure into CSV.
    /// </summary>
    /// <remarks>
    /// Warning: CSV silently assumed encoded with UTF-8 without a BOM
    /// </remarks>
    public interface ICsvDataLogger<in TCsvLoggingDataItem>
    {
        /// <summary>
        /// Returns a header of a CSV. 
        /// </summary>
        object Header { get; }

        /// <summary>
        /// Write item as CSV line.
        /// </summary>
        /// <remarks>
        /// Warning: no delimiting symbols are allowed in any string field values (e.g., for CSV logging it is ',' and EOLs).
        /// Exceptions otherwise. 
        /// <para>Examples: “Hello, Bob” and “Hello\r\nBob” are both bad, as contain ',' and EOL symbols inside string field values.</para> 
        /// </remarks> 
        /// <param name="entry">Item.</param>
        void Write(TCsvLoggingDataItem entry);
    }
}
