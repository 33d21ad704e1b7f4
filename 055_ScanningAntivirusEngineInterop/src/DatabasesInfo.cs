namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Databases version info.
    /// </summary>
    public struct DatabasesInfo
    {
        /// <summary>
        /// Number of viruses.
        /// </summary>
        public uint NumberOfViruses;

        /// <summary>
        /// The last update year.
        /// </summary>
        public uint LastUpdateYear;

        /// <summary>
        /// The last update month.
        /// </summary>
        public uint LastUpdateMonth;

        /// <summary>
        /// The last update day.
        /// </summary>
        public uint LastUpdateDay;

        /// <summary>
        /// The last update hour.
        /// </summary>
        public uint LastUpdateHour;

        /// <summary>
        /// The last update minute.
        /// </summary>
        public uint LastUpdateMinute;

        /// <summary>
        /// The last update second.
        /// </summary>
        public uint LastUpdateSecond;
    }
}
