namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Antispam database compilation events.
    /// </summary>
    public enum AntispamCompilerEvents
    {
        /// <summary>
        /// Event thrown before the compilation begins.
        /// </summary>
        CompilationStarted,

        /// <summary>
        /// Event thrown when the compilation succeeds.
        /// </summary>
        CompilationSucceeded
    }
}
