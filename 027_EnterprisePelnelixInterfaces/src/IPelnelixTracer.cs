/*
 * Receives trace messages tagged with a PelnelixTraceLevel severity.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public interface IPelnelixTracer
    {
        void WriteMessage(PelnelixTraceLevel traceLevel, string message);
    }
}
