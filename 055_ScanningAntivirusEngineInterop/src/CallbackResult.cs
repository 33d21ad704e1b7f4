namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Data scanning callback result.
    /// </summary>
    public enum CallbackResult : uint
    {
        /// <summary>
        /// Continue processing.
        /// </summary>
        Ok = 0,
        
        /// <summary>
        /// Cancel object.
        /// </summary>
        CancelObject = 1,

        /// <summary>
        /// Cancel file and rest of processing.
        /// </summary>
        CancelAll = 2,

        /// <summary>
        /// Clean object.
        /// </summary>
        CleanObject = 3,

        /// <summary>
        /// Delete object.
        /// </summary>
        DeleteObject = 4,

        /// <summary>
        /// Clean object or delete it if cleaning isn't possible.
        /// </summary>
        CleanDeleteObject = 5,

        /// <summary>
        /// Continue processing of a byte stream.
        /// </summary>
        MoreBytes = 8,

        /// <summary>
        /// Trusted process provided an unclear signal for the filter driver on access to the object.
        /// </summary>
        DenyAction = 9,

        /// <summary>
        /// Trusted process provided a bad signal (virus detected) and filter driver should kill this process.
        /// </summary>
        TerminateProcess = 10
    }
}
