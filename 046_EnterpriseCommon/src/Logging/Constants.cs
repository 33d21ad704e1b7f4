namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Signidicant constants of logging.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Idenfifier of event without known identifier.
        /// </summary>
        public const int DefaultEventId = 0;
    }
}
