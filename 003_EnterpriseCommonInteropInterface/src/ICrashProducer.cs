/*
 * Contract whose single member raises an access violation on demand.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    public interface ICrashProducer
    {
        void ProduceAccessViolation();
    }
}
