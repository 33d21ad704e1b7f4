namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Cleaning mode.
    /// </summary>
    public enum CleaningMode
    {
        /// <summary>
        /// Skip object
        /// </summary>
        Skip = 1,

        /// <summary>
        /// Delete object.
        /// </summary>
        Delete = 2,

        /// <summary>
        /// Clean if possible, otherwise delete object.
        /// </summary>
        CleanDelete = 3,

        /// <summary>
        /// Clean if possible.
        /// </summary>
        CleanSkip = 4,

        /// <summary>
        /// Ask caller (this is the job of the caller to be prepared to answer this response).
        /// Request cleaning mode is not supported by all monitors.
        /// </summary>
        Request = 5,
    }
}
