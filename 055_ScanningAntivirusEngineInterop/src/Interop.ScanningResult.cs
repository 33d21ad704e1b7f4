/*
 * Scan outcomes as 32-bit values numbered from zero, so Clean is the default and PasswordProtected
 * is 10.
 */
namespace Scanning.Antivirus.Engine.Interop
{
    public enum ScanResult : uint
    {
        Clean,
        Infected,
        Disinfected,
        Suspicious,
        Nonscanned,
        Corrupted,
        AccessDenied,
        Canceled,
        Failure,
        Skipped,
        PasswordProtected,
    }
}
