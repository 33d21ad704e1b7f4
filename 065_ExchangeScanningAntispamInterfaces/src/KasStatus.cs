namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The verdict of the antispam engine, and the scanner's own outcomes (timed out, aborted).
    /// </summary>
    public enum KasStatus
    {
        None,
        Clean,
        Spam,
        ProbableSpam,
        Blacklisted,
        Gray,
        Phish,
        Formal,
        FormalPropagating,
        Unverdicted,
        Invalid,
        Pass,
        ScanAborted,
        TimedOut,
        ScanFailedInternalError,
        EngineError
    }
}
