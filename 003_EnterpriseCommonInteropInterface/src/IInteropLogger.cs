/*
 * Contract for writing one message at a given EventSeverity.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    public interface IInteropLogger
    {
        void Write(EventSeverity severity, string eventMessage);
    }
}
