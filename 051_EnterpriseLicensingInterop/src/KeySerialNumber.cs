namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// Three 32-bit parts that together identify one key file.
    /// </summary>
    public struct KeySerialNumber
    {
        /// <summary>
        /// Идентификатор разработчика.
        /// </summary>
        public uint MemberId { get; set; }

        /// <summary>
        /// Идентификатор защищаемого приложения.
        /// </summary>
        public uint ApplicationId { get; set; }

        /// <summary>
        /// Серийный номер.
        /// </summary>
        public uint SerialNumber { get; set; }
    }
}
