/*
 * A handle to a delayed job that exposes only cancellation.
 */
namespace Enterprise.Common.Threading
{
    public interface ICancelableDelayedJob
    {
        void Cancel();
    }
}
