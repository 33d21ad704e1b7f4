/*
 * Verdict codes held as 64-bit values in QuarantineMetadataPayload.Verdict.
 */
namespace QuarantineBackup.Adapters
{
    public enum VerdictCodes : long
    {
        Infected = 200000L,
        Disinfected = 300000L,
        Suspicious = 400000L,
        ScanError = 500000L,
        Corrupted = 600000L,
        AccessDenied = 700000L,
        AntivirusError = 900000L,
        Protected = 1100000L,
        TimedOut = 1200000L,
        /// <summary>
        /// Antispam codes run from -10 to 5, far below the smallest antivirus code of 200000, so
        /// the two groups never collide.
        /// </summary>
        AntispamError = -10L,
        AntispamCheckingIsNotComplete = -1L,
        AntispamNotDetected = 0L,
        AntispamSpam = 1L,
        AntispamProbableSpam = 2L,
        AntispamFormal = 3L,
        AntispamBlacklisted = 4L,
        AntispamTrusted = 5L
    }
}
