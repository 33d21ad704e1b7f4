/*
 * Names the two process life-cycle events, started and exited.
 */
namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public enum ProcessLifeCycleEvents
    {
        ProcessStarted,
        ProcessExited
    }
}
