namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The antispam engine's log level.
    /// </summary>
    public enum LogLevel
    {
        Error,
        Mask,
        Minimal,
        Normal
    }
}
