namespace QuarantineBackup.Adapters
{
    /// <summary>
    /// The antivirus scan results a backed-up object carries under its VirusScanResult value.
    /// </summary>
    public static class VirusScanConsts
    {
        public static class VirusScanVerdicts
        {
            public const string Infected = "Infected";
            public const string Disinfected = "Disinfected";
            public const string Suspicious = "Suspicious";
            public const string Corrupted = "Corrupted";
            public const string AccessDenied = "AccessDenied";
            public const string Failure = "Failure";
            public const string PasswordProtected = "PasswordProtected";
            public const string TimedOut = "TimedOut";
        }
    }
}
