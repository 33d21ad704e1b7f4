/*
 * Severity levels IInteropLogger.Write takes with each message text.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    public
        enum
        EventSeverity
    {
        Critical = 0x1,
        Error = 0x2,
        Information = 0x8
    }
}
